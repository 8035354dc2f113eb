/*
 * Persistent, lazily created owner of the background music and the sound and vibration flags.
 * Start adds an AudioSource, loads the main clip and plays it on a loop at volume 0.6, then
 * applies MuteBG through the mute flag. InGameScene and OutGameScene change only the volume.
 * MuteOn and MuteOff change only the mute flag.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{

    public AudioSource AudioSources;
    public AudioClip MainBG;

    public bool MuteBG;
    public bool MuteEffectSound;


    static SoundManager sInstance = null;

    public bool VibrationOnOff = true;

    public static SoundManager Instance
    {
        get
        {
            if(sInstance == null)
            {
                var go = new GameObject();
                go.name = "_SoundManager";
                sInstance = go.AddComponent<SoundManager>();
            }
            return sInstance;
        }
    }

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        // The AudioSource exists only after Start, so the volume and mute methods must not run
        // before it.
        AudioSources = gameObject.AddComponent<AudioSource>();

        MainBG = Resources.Load("06.Sounds/Main/mainsound", typeof(AudioClip)) as AudioClip;

        AudioSources.clip = MainBG;
        AudioSources.loop = true;
        AudioSources.playOnAwake = true;

        // MuteBG is read only here at startup. Later changes must go through MuteOn or MuteOff.
        if (MuteBG)
        {
            AudioSources.volume = 0.6f;
            AudioSources.Play();
            MuteOn();
        }
        else
        {
            AudioSources.volume = 0.6f;
            AudioSources.Play();
            MuteOff();
        }
    }

    public void InGameScene()
    {
        // Silences the music by volume alone, so the mute state is kept for when OutGameScene
        // restores 0.6.
        AudioSources.volume = 0;
    }


    public void OutGameScene()
    {
        AudioSources.volume = 0.6f;
    }

    public void MuteOn()
    {
        AudioSources.mute = true;
    }

    public void MuteOff()
    {
        AudioSources.mute = false;
    }
}
