/*
 * Persistent, lazily created holder of the player's progress and settings, read and written by the
 * other scripts. Awake picks the language flag, restores item counts only if a save exists, and
 * restores the play count. OnApplicationPause(true) writes progress, item counts, the sound and
 * vibration flags, the "new" marker and the play count. OnApplicationQuit writes the same except
 * the sound and vibration flags. Stage and ClearStage are saved here but read back in MainButton.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {

    /// <summary>
    /// The value 2 is the starting count on a fresh install. It is kept until a save has set "new".
    /// </summary>
    public int ReverseItem = 2;
    public int DontMove = 2;

    public int PlayerSetNum;
    public int PlayTurn;
    public int Stage;
    public int ClearStage;
    public bool Toturial;

    public string TemaName;

    public int PlayCount;

    public bool Laguage_Korean = true;

    public bool Change2TemaOnce;
    public bool Change3TemaOnce;

    public bool AllClear;
    public bool Change4TemaOnce;

    public int MX_Size;
    public int MY_Size;

    public bool Stage3ToturialSkip;

    SystemLanguage m_Language;

    /// <summary>
    /// Like the other managers, only the Instance getter assigns this, and Awake does not.
    /// </summary>
    static PlayerManager sInstance = null;

    public static PlayerManager Instance
    {
        get
        {
            if(sInstance == null)
            {
                var go = new GameObject();
                go.name = "_PlayerManager";
                sInstance = go.AddComponent<PlayerManager>();
            }
            return sInstance;
        }
    }

    private void Awake()
    {
        // Any system language other than Korean clears the Korean flag.
        m_Language = Application.systemLanguage;

        if (m_Language != SystemLanguage.Korean)
        {
            Laguage_Korean = false;
        }
        else
        {
            Laguage_Korean = true;
        }

        // Every save writes "new" as 2, so a value of at least 1 means item counts were saved.
        // Otherwise the field defaults of 2 stay.
        if (PlayerPrefs.GetInt("new") >= 1)
        {
            ReverseItem = PlayerPrefs.GetInt("ReverseItem");
            DontMove = PlayerPrefs.GetInt("DontMoveItem");
        }

        PlayCount = PlayerPrefs.GetInt("CountPlay");

        DontDestroyOnLoad(gameObject);
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            PlayerPrefs.SetInt("Stage", Stage);

            PlayerPrefs.SetInt("ClearStage", ClearStage);

            PlayerPrefs.SetInt("ReverseItem", Instance.ReverseItem);
            PlayerPrefs.SetInt("DontMoveItem", Instance.DontMove);

            PlayerPrefs.SetInt("new", 2);

            if (SoundManager.Instance.MuteBG)
            {
                PlayerPrefs.SetInt("MuteBG", 1);
            }
            else
            {
                PlayerPrefs.SetInt("MuteBG", 0);
            }

            // Inverted encoding: vibration on is saved as 0, matching how MainButton reads it
            // back.
            if (SoundManager.Instance.VibrationOnOff)
            {
                PlayerPrefs.SetInt("VibrationOnOff", 0);
            }
            else
            {
                PlayerPrefs.SetInt("VibrationOnOff", 1);
            }

            if (SoundManager.Instance.MuteEffectSound)
            {
                PlayerPrefs.SetInt("MuteEffectSound", 1);
            }
            else
            {
                PlayerPrefs.SetInt("MuteEffectSound", 0);
            }

            PlayerPrefs.SetInt("CountPlay", PlayCount);
        }
    }

    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("Stage", Stage);

        PlayerPrefs.SetInt("ClearStage", ClearStage);

        PlayerPrefs.SetInt("ReverseItem", Instance.ReverseItem);
        PlayerPrefs.SetInt("DontMoveItem", Instance.DontMove);

        PlayerPrefs.SetInt("new", 2);

        PlayerPrefs.SetInt("CountPlay", PlayCount);
    }
}
