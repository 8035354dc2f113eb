/*
 * Toggles the options panel on click unless the pointer is over an NGUI widget.
 */
using UnityEngine;

public class Option : MonoBehaviour {
    public GameObject OptionPenel;

    void OnMouseDown()
    {
		if (!UICamera.Raycast (Input.mousePosition)) {
			OptionPenel.active = !OptionPenel.active;
		}
    }
}
