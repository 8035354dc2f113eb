using UnityEngine;

/// <summary>
/// Picks the clear panel, either a theme change or a plain next stage.
/// </summary>
public class ClearToStageInfo : MonoBehaviour {

	public GameObject[] Clears;

	public GameObject ToturialEndLabel;

	public GameObject GameUI;
	
	// Use this for initialization
	void Start () {
		// 한 테마당 스테이지가 20개 이므로 해당 스테이지에 맞춰 설정
		if((PlayerManager.Instance.Stage - 1) % 20 == 0)		// 20, 40 마다
			{ Clears[1].active = true; }			// 테마를 이동하는 상황
		else
			{ Clears[0].active = true; }			// 20개가 미완료 시
	
		// 현재 스테이지가 5 스테이지라면 튜토리얼 종료 UI 띄우기
		if( (PlayerManager.Instance.Stage - 1) == 5 )
			{
			// Stage minus one equals 5 just after clearing stage 5, the last tutorial.
			ToturialEndLabel.active = true;
			}

	}
}
