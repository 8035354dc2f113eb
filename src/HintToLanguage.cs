/*
 * At Start, sets this object's UILabel text to a tutorial hint. The hint is chosen by the object's
 * name (Hint through Hint5) and by PlayerManager's Korean-language flag.
 */
using UnityEngine;

public class HintToLanguage : MonoBehaviour {

	private UILabel m_Label;


	// Use this for initialization
	void Start () {
		// 컴포넌트 콜
		m_Label = this.GetComponent<UILabel>();

		// 현재 설정된 언어에 따라 반환되는 값이 달라야 한다.
		if(PlayerManager.Instance.Laguage_Korean == true)		// 한국어
		{
			// Names are matched exactly, so an object with any other name keeps whatever text the
			// label already had.
			if(this.gameObject.name == "Hint")
				m_Label.text = "길 잃은 양을 집으로 보내주세요";
			else if(this.gameObject.name == "Hint2")
				m_Label.text = "양이 이동할 타일의\n화살표를 확인하세요";
			else if(this.gameObject.name == "Hint3")
				m_Label.text = "새로운 타일이 등장했어요\n한번 이동해 볼까요 ?";
			else if(this.gameObject.name == "Hint4")
				m_Label.text = "이번엔 여러 방향을 바꿔 주는\n타일을 만나볼게요";
			else if(this.gameObject.name == "Hint5")		// tema_3
				m_Label.text = "위험해요! 곧 늑대가 나타날거예요";
		}
		else											// 영어
		{
			// The English branch covers the same five names, so either language gives text to each
			// of those objects.
			if(this.gameObject.name == "Hint")
				m_Label.text = "Help Send the lost Sheep home.";
			else if(this.gameObject.name == "Hint2")
				m_Label.text = "When the sheep moves to a new tile\nthe adjacent tiles in the direction of\nthe arrow are reversed";
			else if(this.gameObject.name == "Hint3")
				m_Label.text = "A new tile appeared Shall we move?";
			else if(this.gameObject.name == "Hint4")
				m_Label.text = "This time, we will encounter the tile\nthat has multiple arrows.";
			else if(this.gameObject.name == "Hint5")
				m_Label.text = "Watch out! A wolf will appear soon!";
		}
	}
}
