/*
 * On disable, re-enables camera drag, the touch camera and the Player component where those
 * objects exist, undoing SetDontPlay's freeze. A click loads the Tema_1 game scene and hides the
 * parent.
 */
using UnityEngine;

public class ReStart : MonoBehaviour {


    void OnDisable()
    {
        if (GameObject.Find("Main Camera"))
        {
            GameObject.Find("Main Camera").GetComponent<CameraMove>().enabled = true;
        }

        if (GameObject.Find("Touch"))
        {
            GameObject.Find("Touch").GetComponent<TouchToCamera>().enabled = true;
        }

        if (GameObject.Find("Player"))
        {
            GameObject.Find("Player").GetComponent<Player>().enabled = true;
        }
    }
    void Start ()
    {
	    
	}
	void Update ()
    {
	
	}
    void OnClick()
    {
        ScenesManager.Instance.GameScene_Tema_1();
        transform.parent.gameObject.active = false;
    }
}
