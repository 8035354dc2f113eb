/*
 * In-game back popup. Enabling it hides every listed popup. From stage 6 on, each frame it enables
 * item use and opens the item window while their flags are still false. Cancel hides it and sends
 * WaitOption to the player.
 */
using UnityEngine;

public class BackScenePopUp_InGame : MonoBehaviour {

	// 팝 업 창들
	public GameObject[] PopUps;

	public GameObject player;

	public GameObject Items;

	void OnEnable ()
		{
		foreach(GameObject obj in PopUps)
			obj.active = false;
		}

	void Update()
		{
		// 스테이지 별
		if(PlayerManager.Instance.Stage >= 6)
		{
			// 아이템 사용
			if(player.GetComponent<Player>().ItemUse == false)
				player.SendMessage("SetItemUse");

			// 아이템창 열기
			if(Items.GetComponent<ItemSelect>().Checked == false)
				Items.SendMessage("OpenPop");
		}
		}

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
		// 일시정지 창
		if(PlayerManager.Instance.Stage >= 6)
		{
			// This object is looked up by the name "Item" here, not through the Items field.
			GameObject.Find("Item").SendMessage("EndPop");
		}

		this.gameObject.active = false;

		player.SendMessage("WaitOption");


		}
}
