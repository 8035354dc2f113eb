using UnityEngine;

/// <summary>
/// Shows the tutorial that belongs to the current stage and hides all of them on clear.
/// </summary>
public class ToturialManager : MonoBehaviour {

	// 튜토리얼 배열
	public GameObject[] Toturials;

	public GameObject GameUI;


	// Use this for initialization
	void Start () {
		// 5스테이지 이하일 경우
		if(PlayerManager.Instance.Stage <= 5)
			// 스테이지 받아와서 켜기
			Toturials[(PlayerManager.Instance.Stage - 1)].active = true;

		// Only stages 3 and 5 get a finger hint; the stage number goes along as the message
		// argument.
		if(PlayerManager.Instance.Stage == 3)
		{
			GameUI.SendMessage("FingerOn", 3);
		}
		else if(PlayerManager.Instance.Stage == 5)
		{
			GameUI.SendMessage("FingerOn", 5);
		}
	}
	// 튜토리얼 모두 끄기
	void EnableToArr()
		{
		// Walks every entry, so an empty slot in the array throws here.
		for(int e = 0 ; e < Toturials.Length ; e++)
			Toturials[e].active = false;
		}

	// 스테이지 클리어
	void StageClearToToturial()
		{
		// 튜토리얼 끄기
		EnableToArr();
		}
}
