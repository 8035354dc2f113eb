/*
 * On the Android back key, closes the Options panel if it is open, and otherwise returns to the
 * theme scene.
 */
using UnityEngine;

public class StagePlayer : MonoBehaviour {

    public GameObject Options;

	void Update ()
    {
        if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            if(Options.active)
            {
                Options.active = false;
            }
            else
            {
                ScenesManager.Instance.GO_to_TemaScene();
            }
        }
	}
}
