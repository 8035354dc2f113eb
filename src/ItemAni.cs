/*
 * Plays a looping sprite animation on a UISprite, stepping through Changes and holding the last
 * frame for half a second.
 */
using UnityEngine;
using System.Collections;

public class ItemAni : MonoBehaviour
{
    UISprite m_Spr;
    public string[] Changes;
    int ImageNum;
    float Timer;
    bool Wait;
	

	/// <summary>
	/// Changes needs at least one name. Wait is cleared here too, in case the hold coroutine was
	/// stopped mid-wait.
	/// </summary>
	void OnDisable()
    {
        m_Spr.spriteName = Changes[0];
        ImageNum = 0;
        Wait = false;
    }
	void Start ()
    {
        m_Spr = GetComponent<UISprite>();
        m_Spr.atlas = Resources.Load("05.Models/AniAtlas/Ani_Item", typeof(UIAtlas)) as UIAtlas;
    }
	
	
	void Update ()
    {
        // Timer grows a fixed 0.01 per Update, not by frame time, so frames change every few
        // rendered frames at any frame rate.
        Timer += 0.01f;

        if (Timer > 0.05f)
        {
            m_Spr.spriteName = Changes[ImageNum];

            if (ImageNum < Changes.Length - 1)
            {
                ImageNum++;
                Timer = 0;
            }
            else if (!Wait)
            {
                // The last frame is held for 0.5 seconds before looping back to frame 0; one wait
                // at a time.
                Wait = true;
                StartCoroutine("WaitAniMation");
            }
        }

    }

    IEnumerator WaitAniMation()
    {
        yield return new WaitForSeconds(0.5f);
        ImageNum = 0;
        Timer = 0;
        Wait = false;
    }
}
