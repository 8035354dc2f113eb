/*
 * Drives one settings toggle button, and the GameObject's name picks the setting: OnOffSound for
 * background music, OnOffVibration for vibration, OnOffEffect for effect sounds. OnEnable reads
 * the current state from SoundManager into the On flag and the sprite. Each OnClick flips the
 * state through OptionOff or OptionOn, which update the sprite, SoundManager and PlayerPrefs
 * together. For any other object name the button still swaps its sprite and flag but changes no
 * setting.
 */
using UnityEngine;

public class OptionsOnOff : MonoBehaviour {
    private UISprite m_Spr;
    /// <summary>
    /// Mirrors the displayed state so OnClick knows which way to flip. For an unrecognised object
    /// name OnEnable leaves it at its prior value, which starts as true.
    /// </summary>
    private bool On = true;
    public string[] OnOff = new string[2];

    void OnEnable()
    {
        m_Spr = this.GetComponentInChildren<UISprite>();
        m_Spr.atlas = Resources.Load("05.Models/BasicUIAtlas/BasicUI", typeof(UIAtlas)) as UIAtlas;

        // These are overwritten on every enable, so names set in the Inspector are replaced; index
        // 0 is the on sprite and index 1 the off sprite.
        OnOff[0] = "option_btn_on_2";
        OnOff[1] = "option_btn_off_2";

        if (this.gameObject.name == "OnOffSound")
        {
            // The sprite and On both reflect the stored SoundManager state.
            On = !SoundManager.Instance.MuteBG;
            if (!SoundManager.Instance.MuteBG)
            {
                m_Spr.spriteName = OnOff[0];
            }
            else
            {
                m_Spr.spriteName = OnOff[1];
            }
        }
        else if (this.gameObject.name == "OnOffVibration")
        {
            // Vibration is kept as an on flag, whereas sound and effects are kept as mute flags,
            // which is why this line has no negation.
            On = SoundManager.Instance.VibrationOnOff;
            if (SoundManager.Instance.VibrationOnOff)
            {
                m_Spr.spriteName = OnOff[0];
            }
            else
            {
                m_Spr.spriteName = OnOff[1];
            }
        }
        else if (this.gameObject.name == "OnOffEffect")
        {
            On = !SoundManager.Instance.MuteEffectSound;
            if (!SoundManager.Instance.MuteEffectSound)
            {
                m_Spr.spriteName = OnOff[0];
            }
            else
            {
                m_Spr.spriteName = OnOff[1];
            }
        }
    }

    void OptionOn()
    {
        On = true;
        m_Spr.spriteName = OnOff[0];
        if (this.gameObject.name == "OnOffSound")
        {
            SoundManager.Instance.MuteOff();
            SoundManager.Instance.MuteBG = false;
            // PlayerPrefs stores 0 for on and 1 for off for all three settings, including
            // vibration, whose bool is true when on.
            PlayerPrefs.SetInt("MuteBG", 0);
        }
        else if (this.gameObject.name == "OnOffVibration")
        {
            SoundManager.Instance.VibrationOnOff = true;
            PlayerPrefs.SetInt("VibrationOnOff", 0);
        }
        else if (this.gameObject.name == "OnOffEffect")
        {
            SoundManager.Instance.MuteEffectSound = false;
            PlayerPrefs.SetInt("MuteEffectSound", 0);
        }
    }

    void OptionOff()
    {
        On = false;
        m_Spr.spriteName = OnOff[1];
        if (this.gameObject.name == "OnOffSound")
        {
            SoundManager.Instance.MuteOn();
            SoundManager.Instance.MuteBG = true;
            PlayerPrefs.SetInt("MuteBG", 1);
        }
        else if (this.gameObject.name == "OnOffVibration")
        {
            SoundManager.Instance.VibrationOnOff = false;
            PlayerPrefs.SetInt("VibrationOnOff", 1);
        }
        else if (this.gameObject.name == "OnOffEffect")
        {
            SoundManager.Instance.MuteEffectSound = true;
            PlayerPrefs.SetInt("MuteEffectSound", 1);
        }
    }

    void OnClick()
    {
        if (On)
        {
            OptionOff();
        }
        else
        {
            OptionOn();
        }
    }
}
