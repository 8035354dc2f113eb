/*
 * Main-menu script. Start copies saved progress and the sound and vibration settings from
 * PlayerPrefs into PlayerManager and SoundManager. GameStart opens the Tema scene. LoginToGoogle
 * activates Play Games and authenticates, and the handler ignores the result.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class MainButton : MonoBehaviour {
    public int t;
    private void Start()
    {
        // Missing keys read as 0, so a fresh install starts at stage 0 with ClearStage 0.
        PlayerManager.Instance.Stage = PlayerPrefs.GetInt("Stage");
        PlayerManager.Instance.ClearStage = PlayerPrefs.GetInt("ClearStage");

        int MuteBGNum = PlayerPrefs.GetInt("MuteBG");
        if (MuteBGNum == 0)
            SoundManager.Instance.MuteBG = false;
        else
            SoundManager.Instance.MuteBG = true;

        // Stored inverted: 0 means vibration on, so with no saved key vibration starts on.
        // PlayerManager writes the same encoding.
        int VibrationOnOffNum = PlayerPrefs.GetInt("VibrationOnOff");
        if (VibrationOnOffNum == 0)
            SoundManager.Instance.VibrationOnOff = true;
        else
            SoundManager.Instance.VibrationOnOff = false;

        int MuteEffectSoundNum = PlayerPrefs.GetInt("MuteEffectSound");
        if (MuteEffectSoundNum == 0)
            SoundManager.Instance.MuteEffectSound = false;
        else
            SoundManager.Instance.MuteEffectSound = true;
    }

    public void GameStart()
    {
        ScenesManager.Instance.GO_to_TemaScene();
    }

    public void LoginToGoogle()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(AuthenticateHandler);
    }

    void AuthenticateHandler(bool isSuccess)
    {
    }
}
