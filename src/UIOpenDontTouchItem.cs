/*
 * Marks the item menu busy through OpenPop on Start and frees it through EndPop on disable.
 */
using UnityEngine;

public class UIOpenDontTouchItem : MonoBehaviour
{
    public GameObject Item;

    void OnDisable()
    {
        Item.SendMessage("EndPop");
    }
	void Start ()
    {
        Item.SendMessage("OpenPop");
	}
	
	
}
