/*
 * Fills the stage popup's label from the global stage number and starts that stage's theme scene.
 * Stages up to 20 belong to theme 1, stages 21 to 40 to theme 2, and the rest to theme 3.
 */
using UnityEngine;

public class StageSelectPopUp : MonoBehaviour {

    //스테이지 선택창 나타날때, 맞는 스테이지 이름을 보여줌
    public UILabel m_StageName;
	private string Language_State;

    void OnEnable()
    {
		if (PlayerManager.Instance.Laguage_Korean) {
			Language_State = "스테이지";		
		} else {
			Language_State = "Stage";		
		}

        // The label shows the number within its theme with no space: stage 27 gives Stage7, and
        // stage 45 gives Stage5.
        if(PlayerManager.Instance.Stage <= 20)
        {
			m_StageName.text = Language_State + PlayerManager.Instance.Stage;
        }
        else if(PlayerManager.Instance.Stage > 20 && PlayerManager.Instance.Stage <= 40)
        {
			m_StageName.text = Language_State + (PlayerManager.Instance.Stage - 20);
        }
        else
        {
			m_StageName.text = Language_State + (PlayerManager.Instance.Stage - 40);
        }
    }
	public void StartStage()
	{
		// Uses the same ranges as the label, so the stage shown and the scene loaded agree.
		if(PlayerManager.Instance.Stage <= 20)
		{
            ScenesManager.Instance.GameScene_Tema_1();
		}
		else if(PlayerManager.Instance.Stage > 20 && PlayerManager.Instance.Stage <= 40)
		{
            ScenesManager.Instance.GameScene_Tema_2();
		}
		else
		{
            ScenesManager.Instance.GameScene_Tema_3();
		}
	}
    public void ClosePopup()
    {
        this.gameObject.active = false;
    }
}
