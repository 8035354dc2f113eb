/*
 * Sets up the theme map from progress on start. ClearStage decides how many themes are unlocked,
 * and the newest unlocked theme plays its clear animation unless its unlock sequence is pending.
 * TemaOn(int) and OpenAniClear2/3 receive the messages of that sequence, sent by TemaChangToClear
 * and ClearImageMove.
 */
using UnityEngine;

public class TemaCheck : MonoBehaviour {
    public GameObject[] Temas;
	public GameObject[] TemaEvents;
    public GameObject AllClear;

    bool Once = false;

    void Start()
    {
		// For example, ClearStage 25 opens theme 2 with its animation and theme 1 without it,
		// while 40 or more opens all three themes.
		if(PlayerManager.Instance.ClearStage < 20)
		{
            Temas[0].SendMessage("TemaOn");
            Temas[0].SendMessage("ClearAniOn");
		}
		else if (PlayerManager.Instance.ClearStage >= 20 && PlayerManager.Instance.ClearStage < 40)
		{
			// When this theme's unlock is pending, the unlock sequence reveals it later, so it is
			// left untouched here.
			if(!PlayerManager.Instance.Change2TemaOnce)
			{
                Temas[1].SendMessage("TemaOn");
                Temas[1].SendMessage("ClearAniOn");	
			}
            Temas[0].SendMessage("TemaOn");
            Temas[0].SendMessage("ClearAniOff");		
		}
        else
        {
			if(!PlayerManager.Instance.Change3TemaOnce)
			{
				Temas[2].SendMessage("TemaOn");
				Temas[2].SendMessage("ClearAniOn");

			}
				Temas[0].SendMessage("TemaOn");
                Temas[0].SendMessage("ClearAniOff");
				Temas[1].SendMessage("TemaOn");
                Temas[1].SendMessage("ClearAniOff");

            // The flag is cleared as soon as the popup is shown, so the all-clear popup appears
            // only once.
            if (PlayerManager.Instance.AllClear)
            {
                AllClear.active = true;
                PlayerManager.Instance.AllClear = false;
            }
        }
    }
    void TemaOn(int num)
    {
        // Activates the newly unlocked theme object and sends TemaOn to it and to every earlier
        // theme; any other num does nothing.
        if(num == 2)
        {
            Temas[1].active = true;
            Temas[0].SendMessage("TemaOn");
            Temas[1].SendMessage("TemaOn");
        }
        else if(num == 3)
        {
            Temas[2].active = true;
            Temas[0].SendMessage("TemaOn");
            Temas[1].SendMessage("TemaOn");
            Temas[2].SendMessage("TemaOn");
        }
    }
    void OpenAniClear2()
    {
        Temas[1].active = false;
        TemaEvents[0].active = true;
    }
    void OpenAniClear3()
    {
        Temas[2].active = false;
        TemaEvents[1].active = true;
    }
}
