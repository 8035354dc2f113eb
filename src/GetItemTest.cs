/*
 * On an OnClick message, asks the object named uAds to ShowTestAds.
 */
using UnityEngine;

public class GetItemTest : MonoBehaviour {


	void Start ()
    {
		
	}
	
	void Update ()
    {
	
	}

    void OnClick()
    {
        GameObject.Find("uAds").SendMessage("ShowTestAds");
    }
}
