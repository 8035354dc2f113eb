/*
 * Backs the stage screen's buttons: back to theme select, opening the stage popup for a number,
 * starting the scene for the theme cached on enable, options, quit and leaderboard sign-in.
 */
using UnityEngine;

public class StageUIScript : MonoBehaviour {
    string TemaName;
    public GameObject SelectStage;
    public GameObject Option;

    void OnEnable()
    {
        TemaName = PlayerManager.Instance.TemaName;
    }

    public void BackTema()
    {
        ScenesManager.Instance.GO_to_TemaScene();
    }

    public void CloseToStageUI()
    {
        // GameObject.Find returns only active objects, so this works only while SelectStage is
        // shown.
        GameObject.Find("SelectStage").active = false;
    }

    public void Go_To_Game()
    {
        // A cached name other than Tema_1 to Tema_3 loads no scene.
        if (TemaName == "Tema_1")
        {
            ScenesManager.Instance.GameScene_Tema_1();
        }
        else if (TemaName == "Tema_2")
        {
            ScenesManager.Instance.GameScene_Tema_2();
        }
        else if (TemaName == "Tema_3")
        {
            ScenesManager.Instance.GameScene_Tema_3();
        }

    }

    public void SelectToStage(int num)
    {
        // Stage is set before SelectStage is activated so that any OnEnable reading it, as
        // StageSelectPopUp does, sees the new number.
        PlayerManager.Instance.Stage = num;
        SelectStage.active = true;
    }
    public void OptionOnOff()
    {
        this.Option.active = !this.Option.active;
    }
    public void QuitGame()
    {
        Application.Quit();
    }
    public void LeaderBoard()
    {
        GameObject.Find("LeaderBoard").GetComponent<LeaderBoardManager>().SignIn();
    }
}
