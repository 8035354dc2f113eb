/*
 * Clicking sends Toturial to StageToturial; disabling also deactivates this object.
 */
using UnityEngine;

public class ToturialNextPhrases : MonoBehaviour {

	private int Click;

	public GameObject StageToturial;

	void OnDisable ()
		{
		gameObject.active = false;
		}

	void OnClick()
		{
		StageToturial.SendMessage("Toturial");
		}

}
