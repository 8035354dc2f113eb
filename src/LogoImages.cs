/*
 * Splash screen. It forces 720×1280 full screen, cycles the AniImage frames on the SpriteRenderer,
 * and loads the Main scene after 3.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogoImages : MonoBehaviour
{
    public Sprite[] AniImage;

    private SpriteRenderer m_Spr;
    private float Timer;
    private int num;

    private void Awake()
    {
        Screen.SetResolution(720, 1280, true);
    }

    // Use this for initialization
    void Start()
    {
        m_Spr = GetComponent<SpriteRenderer>();

        StartCoroutine("WaitForSecondStart");
    }

    // Update is called once per frame
    void Update()
    {
        // Timer grows by a fixed 0.01 per frame rather than by elapsed time, so the frame changes
        // about every fifth rendered frame whatever the frame rate.
        Timer += 0.01f;

        if (Timer >= 0.05f)
        {
            m_Spr.sprite = AniImage[num];

            // Wraps back to frame 0 after the last one. AniImage must not be empty.
            if (num < AniImage.Length - 1)
            {
                num++;
            }
            else
            {
                num = 0;
            }

            Timer = 0.0f;
        }
    }

    IEnumerator WaitForSecondStart()
    {
        yield return new WaitForSeconds(3.5f);

        ScenesManager.Instance.GO_to_Main();
    }
}
