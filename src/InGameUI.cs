/*
 * Runs the in-game UI of a stage. It shows or hides the item and option buttons by stage, turns
 * the end of a play (Clear, CatchWolf, DontMove) into a frozen scene plus a result popup, and
 * passes button presses on to ScenesManager. Most of its non-public methods are invoked by name
 * through SendMessage. All progress lives in PlayerManager.Instance, so Clear must raise Stage
 * before NextStage reads it. The tutorial for stages 1 to 5 is a state machine stepped by
 * ClickCount, and each stage uses the label, hint and popup at index Stage - 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InGameUI : MonoBehaviour
{
    /// <summary>
    /// Shown by WolfReady and hidden again when play ends in SetDontPlay.
    /// </summary>
    public GameObject WolfR;
   
    /// <summary>
    /// Tutorial text labels, one per tutorial stage at index Stage - 1; SetDontPlay disables every
    /// one of them.
    /// </summary>
    public UILabel[] Labels;
    /// <summary>
    /// Next-step hint objects, indexed like Labels; Stage_ZoomOutEnd and WaitToturial3 turn them
    /// back on.
    /// </summary>
    public GameObject[] NextButton_hint;

    public GameObject ToturialObject;
    public GameObject Player;
    public GameObject Figers;
    /// <summary>
    /// The object named Touch, looked up in Start and sent ZoomInZoomOut during tutorial stages 2
    /// and 4.
    /// </summary>
    GameObject Zoominout;
    bool Once = false;
    /// <summary>
    /// Counts Toturial calls since Start and selects the tutorial step; nothing else in this class
    /// resets it.
    /// </summary>
    public int ClickCount = 0;

    public bool EndPopUp = false;
    public GameObject WarningUI;
    public GameObject Stage5;
    public GameObject Cams;
    
    public GameObject Skip_3;
    public GameObject Skip_5;
    public GameObject Item;
    /// <summary>
    /// Option[0] is the option button; Option[1] is the panel opened by OptionOn and closed by
    /// OptionOff.
    /// </summary>
    public GameObject[] Option;
    void Start()
    {
        Zoominout = GameObject.Find("Touch");
        ClickCount = 0;
        
        // Stages 1 to 5 hide the item and option buttons; for example Stage 5 hides them and Stage
        // 6 shows them.
        if (PlayerManager.Instance.Stage <= 5)
        {
            Item.active = false;
            Option[0].active = false;
        }
        else
        {
            Item.active = true;
            Option[0].active = true;
        }

        EndPopUp = false;
        
    }
    void WolfReady()
    {
        WolfR.active = true;

    }
    void Sound_VloumeZero()
    {
        Cams.SendMessage("BGSoundMute");
    }
    /// <summary>
    /// Shared end-of-play routine for Clear, CatchWolf and DontMove. It mutes background sound,
    /// counts plays toward an ad, freezes camera, touch and player input, disables the labels,
    /// clears the map and asks ScenesManager to rebuild the theme's stage.
    /// </summary>
    void SetDontPlay()
    {
        // Clear raises Stage before calling here, so clearing stage 5 already sees Stage 6 and
        // hides the buttons.
        if (PlayerManager.Instance.Stage >= 6)
        {
            Item.active = false;
            Option[0].active = false;
        }
        Sound_VloumeZero();

        EndPopUp = true;

        // PlayCount runs from 0 to 14: the first 14 ends only increment it, and the 15th shows an
        // interstitial and resets it to 0, giving one ad per 15 ended plays.
        if(PlayerManager.Instance.PlayCount < 14)
        {
            PlayerManager.Instance.PlayCount++;
        }
        else
        {
            AdmobManager.Instance.ShowInterstitialAd();
            PlayerManager.Instance.PlayCount = 0;
        }
       

        // Each object is looked up by name and skipped when absent.
        if (GameObject.Find("Main Camera"))
        {
            GameObject.Find("Main Camera").GetComponent<CameraMove>().enabled = false;
        }
        if (GameObject.Find("Touch"))
        {
            GameObject.Find("Touch").GetComponent<TouchToCamera>().enabled = false;
        }
        // An inactive player is left alone, keeping its component state.
        if (Player.active)
        {
            Player.SendMessage("CracterUnDrow");
            Player.GetComponent<Player>().enabled = false;
        }

        for (int i = 0; i < Labels.Length; i++)
        {
            Labels[i].enabled = false;
        }

        // There is no presence check here, so an object named Maps must exist.
        GameObject.Find("Maps").SendMessage("MapClear");

        WolfR.active = false;

        // TemaName chooses which ReStage runs; any other name rebuilds nothing.
        if (PlayerManager.Instance.TemaName == "Tema_1")
        {
            ScenesManager.Instance.ReStage_1();
        }
        else if (PlayerManager.Instance.TemaName == "Tema_2")
        {
            ScenesManager.Instance.ReStage_2();
        }
        else if (PlayerManager.Instance.TemaName == "Tema_3")
        {
            ScenesManager.Instance.ReStage_3();
        }
    }
    /// <summary>
    /// Undoes SetDontPlay's freeze by re-enabling camera, touch and player control, and deactivates
    /// the first active enemy clone found. EndPopUp stays true.
    /// </summary>
    void ReStartScene()
    {
        
        EndPopUp = true;
        if (GameObject.Find("Main Camera"))
        {
            GameObject.Find("Main Camera").GetComponent<CameraMove>().enabled = true;
        }

        if (GameObject.Find("Touch"))
        {
            GameObject.Find("Touch").GetComponent<TouchToCamera>().enabled = true;
        }
        
        if (Player.active)
        {
            Player.SendMessage("CracterDrow");
            Player.GetComponent<Player>().enabled = true;
        }

        if (GameObject.Find("Enomy(Clone)"))
        {
            GameObject.Find("Enomy(Clone)").active = false;
        }
    }
    /// <summary>
    /// Runs after Clear has raised Stage, so Stage - 1 is the stage just cleared. A multiple of 20
    /// ends a theme and goes to the theme scene; any other stage restarts the game scene for the
    /// next stage.
    /// </summary>
    public void NextStage()
    {
        transform.Find("Clear").gameObject.active = false;
        // Example: clearing stage 20 gives Stage 21, so (21 - 1) % 20 == 0 and (21 - 1) / 20 == 1,
        // which takes the first branch below. Clearing stage 7 gives 6 % 20 = 6, which restarts.
        if ((PlayerManager.Instance.Stage - 1) % 20 == 0)
        {
            SoundManager.Instance.OutGameScene();
            ScenesManager.Instance.GO_to_TemaScene();
            if ((PlayerManager.Instance.Stage - 1)/20 == 1)
            {
                PlayerManager.Instance.Change2TemaOnce=true;
                // Rewards are added only while ClearStage / 20 matches the theme index, which here
                // means ClearStage 20 to 39. Clear has already set it to at least 20 before this
                // runs.
                if(PlayerManager.Instance.ClearStage/20 == 1)
                {
                    PlayerManager.Instance.ReverseItem++;
                    PlayerManager.Instance.DontMove++;
                }
            }
            else if ((PlayerManager.Instance.Stage - 1) / 20 == 2)
            {
                PlayerManager.Instance.Change3TemaOnce = true;
                if (PlayerManager.Instance.ClearStage / 20 == 2)
                {
                    PlayerManager.Instance.ReverseItem+=2;
                    PlayerManager.Instance.DontMove+=2;
                }
            }
            else if ((PlayerManager.Instance.Stage - 1) / 20 == 3)// 모든 씬 클리어
            {
                // Stage 61 here, meaning stage 60, the last of three 20-stage themes, was cleared.
                PlayerManager.Instance.AllClear = true;
                if (PlayerManager.Instance.ClearStage / 20 == 3)
                {
                    PlayerManager.Instance.ReverseItem+=2;
                    PlayerManager.Instance.DontMove+=2;
                }
            }
        }
        else
        {
            ScenesManager.Instance.ReStart_Games();
        }
    }
    public void Go_Stage()
    {
        ScenesManager.Instance.Go_to_Stage();
        SoundManager.Instance.OutGameScene();
    }
    /// <summary>
    /// Unfreezes the scene, then closes whichever failure popup is open, checking the don't-move
    /// one first.
    /// </summary>
    public void ReStart_Stage()
    {
        ReStartScene();
        if (transform.Find("ReStart_DontMove").gameObject.active)
        {
            transform.Find("ReStart_DontMove").gameObject.active = false;
        }
        else if (transform.Find("ReStart_CatchWolf").gameObject.active)
        {
            transform.Find("ReStart_CatchWolf").gameObject.active = false;
        }
        
        ScenesManager.Instance.ReStart_Games();
    }
    /// <summary>
    /// Reloads the game scene of the current theme; unknown theme names do nothing.
    /// </summary>
    public void ReStartButton()
    {
        if (PlayerManager.Instance.TemaName == "Tema_1")
        {
            ScenesManager.Instance.GameScene_Tema_1();
        }
        else if (PlayerManager.Instance.TemaName == "Tema_2")
        {
            ScenesManager.Instance.GameScene_Tema_2();
        }
        else if (PlayerManager.Instance.TemaName == "Tema_3")
        {
            ScenesManager.Instance.GameScene_Tema_3();
        }
        
    }
    /// <summary>
    /// Ends a successful play. Stage moves to the next stage before SetDontPlay and NextStage read
    /// it.
    /// </summary>
    void Clear()
    {
        if (PlayerManager.Instance.Stage == 1)
        {
            ToturialObject.transform.Find("Stage1").gameObject.active = false;
        }

        PlayerManager.Instance.Stage++;

        // ClearStage keeps the highest cleared stage. Clearing stage 7 with ClearStage 10 gives
        // Stage 8 and leaves 10; with ClearStage 6 it becomes 7.
        if (PlayerManager.Instance.ClearStage < PlayerManager.Instance.Stage - 1)
        {
            PlayerManager.Instance.ClearStage = PlayerManager.Instance.Stage - 1;
        }

        transform.Find("Clear").gameObject.active = true;
        SetDontPlay();

        // Saved after SetDontPlay, so both keys hold the values already raised above.
        PlayerPrefs.SetInt("Stage", PlayerManager.Instance.Stage);
        PlayerPrefs.SetInt("ClearStage", PlayerManager.Instance.ClearStage);
    }
    void CatchWolf()
    {
        // Shows the wolf-caught popup under the child name that ReStart_Stage looks for, then ends
        // play.
        transform.Find("ReStart_CatchWolf").gameObject.active = true;
        SetDontPlay();
    }
    void DontMove()
    {
        // Likewise uses the ReStart_DontMove name that ReStart_Stage hides.
        transform.Find("ReStart_DontMove").gameObject.active = true;
        SetDontPlay();
    }


    /// <summary>
    /// Each call advances ClickCount by one, and the outer switch on Stage and the inner switch on
    /// ClickCount choose the step. A count past a stage's last case, or a Stage above 5, changes
    /// nothing. Laguage_Korean picks Korean or English text.
    /// </summary>
    public void Toturial()
    {
        ClickCount++;
        switch (PlayerManager.Instance.Stage)
        {
            case 1:
                switch (ClickCount)
                {
                    case 1:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "울타리가 있는 진흙 타일은\n갈수가 없어요";
                        }
                        else
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "You can’t move to the mud tiles\nthat have fences :(";
                        }
                        
                        break;
                    case 2:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "이동할 수 있는 곳은 위로 떠오릅니다\n이제 이동해 볼까요?";
                        }
                        else
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "Available tiles will rise.\nShall we move now?";
                        }
                        // Shows the finger guide and lets the sheep move, hiding the hint so the
                        // player moves before continuing.
                        FingerOn(1);
                        Player.SendMessage("ReadyOn");
                        NextButton_hint[0].active = false;
                        break;
                    case 3:
                        NextButton_hint[0].active = true;
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "양이 이동하면 화살표가 표시된\n방향의 타일들이 반대로 바뀌어요";
                        }
                        else
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "When the sheep moves to a new tile,\nthe adjacent tiles in the direction of\nthe arrow are reversed.";
                        }
                        break;
                    case 4:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "이제 갈 수 있는 타일을 찾아서\n양을 집까지 데려다 주세요";
                        }
                        else
                        {
                            Labels[0].spacingY = 9;
                            Labels[0].text = "Now find the tiles you can go on,\nand send the sheep back home";
                        }
                        break;
                    case 5:
                        Player.SendMessage("ReadyOn");
                        // Hides the object two UI levels above the label, closing the stage-1
                        // tutorial box.
                        Labels[0].parent.parent.gameObject.active = false;
                        break;
                }
                break;
            case 2:
                switch (ClickCount)
                {
                    case 1:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[1].spacingY = 0;
                            Labels[1].text = "바뀌는 방향이 있어요!";
                        }
                        else
                        {
                            Labels[1].spacingY = 0;
                            Labels[1].text = "Each tile has its own arrow direction!";
                        }
                        // The argument matches the hint index hidden next; Stage_ZoomOutEnd(1)
                        // shows that hint again.
                        Zoominout.SendMessage("ZoomInZoomOut", 1);
                        NextButton_hint[1].active = false;
                        break;
                    case 2:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[1].spacingY = 9;
                            Labels[1].text = "이제 갈 수 있는 타일을 찾아서\n양을 집까지 데려다 주세요";
                        }
                        else
                        {
                            Labels[1].spacingY = 9;
                            Labels[1].text = "Now find the tiles you can go on,\nand send the sheep back home";
                        }
                        break;
                    case 3:
                        Player.SendMessage("ReadyOn");
                        Labels[1].parent.parent.gameObject.active = false;
                        break;
                }
                break;
            case 3:
                // Runs before the switch: on the second click the hint and skip button hide, and
                // WaitToturial3 shows both again after 1.2 seconds.
                if (ClickCount == 2)
                {
                    NextButton_hint[2].active = false;
                    Skip_3.active = false;
                    StartCoroutine("WaitToturial3");

                }
                switch (ClickCount)
                {
                    case 1:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[2].spacingY = 9;
                            Labels[2].text = "이 타일은 화살표가 표시하는 방향의\n모든 타일을 반대로 바꿔줘요";
                        }
                        else
                        {
                            Labels[2].spacingY = 9;
                            Labels[2].text = "This tile will reverse\nall tiles in the direction of the arrow.";
                        }
                        Skip_3.active = true;
                        break;
                    case 2:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[2].spacingY = 9;
                            Labels[2].text = "이제 갈 수 있는 타일을 찾아서\n양을 집까지 데려다 주세요";
                        }
                        else
                        {
                            Labels[2].spacingY = 9;
                            Labels[2].text = "Now find the tiles you can go on,\nand send the sheep back home";
                        }
                        break;
                    case 3:
                        Player.SendMessage("ReadyOn");
                        Labels[2].parent.parent.gameObject.active = false;
                        break;
                }
                break;

            case 4:
                switch (ClickCount)
                {
                    case 1:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[3].spacingY = 9;
                            Labels[3].text = "이제 갈 수 있는 타일을 찾아서\n양을 집까지 데려다 주세요";
                        }
                        else
                        {
                            Labels[3].spacingY = 0;
                            Labels[3].text = "Now find the tiles you can go on,\nand send the sheep back home";
                        }
                        // Uses the same pairing as stage 2, with zoom argument 3 and hint index 3.
                        Zoominout.SendMessage("ZoomInZoomOut", 3);
                        NextButton_hint[3].active = false;
                        break;
                    case 2:
                        Player.SendMessage("ReadyOn");
                        Labels[3].parent.parent.gameObject.active = false;
                        break;
                }
                break;

            case 5:
                switch (ClickCount)
                {
                    case 1:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[4].spacingY = 9;
                            Labels[4].text = "늑대 알림에 불이 모두 들어오면\n늑대가 나타나요";
                        }
                        else
                        {
                            Labels[4].spacingY = 9;
                            Labels[4].text = "When all the lights in the wolf\nalarm turns on, a wolf appears.";
                        }
                        // Stage 5 hides the finger guide before the wolf explanation.
                        FingerClose();
                        Skip_5.active = true;

                        NextButton_hint[4].active = true;
                        break;
                    case 2:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[4].spacingY = 0;
                            Labels[4].text = "늑대는 양이 간 길을 따라서 이동해요";
                        }
                        else
                        {
                            Labels[4].spacingY = 0;
                            Labels[4].text = "The wolf moves along\nthe path of the sheep.";
                        }
                        break;
                    case 3:
                        // Steps 3 and 5 both hand control back and close the Stage5 popup;
                        // PopUp_Stage5 is what shows it again.
                        Player.SendMessage("ReadyOn");
                        Stage5.active = false;
                        break;
                    case 4:
                        if (PlayerManager.Instance.Laguage_Korean)
                        {
                            Labels[4].spacingY = 9;
                            Labels[4].text = "늑대가 따라오기 전에\n 양을 집에 보내주세요!";
                        }
                        else
                        {
                            Labels[4].spacingY = 9;
                            Labels[4].text = "Please send the sheep home\nbefore the wolf follows!";
                        }

                        NextButton_hint[4].active = true;
                        break;
                    case 5:
                        Player.SendMessage("ReadyOn");
                        Stage5.active = false;
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// Ends any tutorial at once: hides the finger guide and the whole tutorial object, and sends
    /// SkipReadyOn to the player.
    /// </summary>
    public void ToturialSkip()
    {
        FingerClose();
        ToturialObject.active = false;
        Player.SendMessage("SkipReadyOn");
    }
    
    void FingerClose()
    {
        Figers.active = false;
    }

    void Stage_ZoomOutEnd(int num)
    {
        NextButton_hint[num].active = true;
    }

    void Stage3_ButtonOn()
    {
        NextButton_hint[2].active = true;
    }

    /// <summary>
    /// Only 1, 3 and 5 send a stage message to the finger guide; other values just show it.
    /// </summary>
    void FingerOn(int num)
    {
        Figers.active = true;

        if(num == 1)
            Figers.SendMessage("Stage1");
        else if(num == 3)
            Figers.SendMessage("Stage3");
        else if(num == 5)
            Figers.SendMessage("Stage5");
    }

    void PopUp_Stage5()
    {
        Stage5.active = true;
    }

    IEnumerator WaitToturial3()
    {
        yield return new WaitForSeconds(1.2f);
        NextButton_hint[2].active = true;
        Skip_3.active = true;
    }
    /// <summary>
    /// The warning opens only while the EnomyWarningUI's Once flag is false; pos is passed to
    /// ViewWarning unchanged.
    /// </summary>
    void Warning(Vector2 pos)
    {
        if (!WarningUI.GetComponent<EnomyWarningUI>().Once)
        {
            WarningUI.active = true;
            WarningUI.SendMessage("ViewWarning", pos);
        }
    }
    void WarningEnd()
    {
        WarningUI.active = false;
    }
    /// <summary>
    /// Blocked while ItemSelect.Checked is set, that is while an item popup is open. OpenPop then
    /// sets Checked, so the item buttons stay closed while options are up.
    /// </summary>
    public void OptionOn()
    {
        if (!Item.GetComponent<ItemSelect>().Checked)
        {
            Player.SendMessage("SetItemUse");
            Option[1].active = true;
            Item.SendMessage("OpenPop");
        }
    }
    public void OptionOff()
    {
        Option[1].active = false;

        // Restores effect volume: 0 when effects are muted, otherwise 0.6.
        if (SoundManager.Instance.MuteEffectSound)
        {
            InGameSoundManager.Instance.SoundVolume = 0f;
        }
        else
        {
            InGameSoundManager.Instance.SoundVolume = 0.6f;
        }

        // EndPop clears ItemSelect.Checked so the item buttons work again.
        Item.SendMessage("EndPop");
        Player.SendMessage("WaitOption");
    }
    /// <summary>
    /// Restores effect volume as OptionOff does, releases the player with WaitItem and leaves for
    /// the stage scene.
    /// </summary>
    public void QuitGame()
    {
        if (SoundManager.Instance.MuteEffectSound)
        {
            InGameSoundManager.Instance.SoundVolume = 0f;
        }
        else
        {
            InGameSoundManager.Instance.SoundVolume = 0.6f;
        }
        Player.SendMessage("WaitItem");
        
        SoundManager.Instance.OutGameScene();
        ScenesManager.Instance.Go_to_Stage();
    }
}
