using UnityEngine;

/// <summary>
/// Builds the stage-clear text as prefix, number and suffix in the chosen language.
/// </summary>
public class ClearStageLabel : MonoBehaviour {

	private UILabel m_Label;

	private string Language_Label;
	private string Language_Label2;
	
	// Use this for initialization
	void Start () {

		// 현재 설정된 언어에 따라 반환되는 값이 달라야 한다.
		if(PlayerManager.Instance.Laguage_Korean == true)		// 한국어
			{
			Language_Label = "스테이지 ";
			Language_Label2 = "\n     완료!!";
			}
		else
			{
			Language_Label = "Stage ";
			Language_Label2 = "\nClear!!";
			}
	
		// 컴포넌트 콜
		m_Label = this.GetComponent<UILabel>();

		// Stage has already moved on to the next stage on clear, so one is taken off. For example,
		// Stage 23 in Tema_2 gives 22 - 20 = 2.
		int int_Stage = (PlayerManager.Instance.Stage - 1);

		// 테마에 따라 숫자 변환
		if(PlayerManager.Instance.TemaName == "Tema_2")
			int_Stage -= 20;
		else if(PlayerManager.Instance.TemaName == "Tema_3")
			int_Stage -= 40;


		// Any theme name besides these two has no offset applied.
		m_Label.text = Language_Label + int_Stage + Language_Label2;

	}
}
