/*
 * Back popup: it quits the app from Tema, goes from Stage to Tema, and from any other scene stops
 * the game sound and goes to Stage.
 */
using UnityEngine;

public class BackScenePopUp : MonoBehaviour {

	public void BackScene()
		{	
		if(Application.loadedLevelName == "Tema")
			{ Application.Quit(); }
		else if(Application.loadedLevelName == "Stage")
			{ ScenesManager.Instance.GO_to_TemaScene(); }
		else
			{
			SoundManager.Instance.OutGameScene();
			ScenesManager.Instance.Go_to_Stage();
			}
		}

	public void BackCancle()
		{
		this.gameObject.active = false;
		}
}
