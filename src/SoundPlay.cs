/*
 * Replays the attached AudioSource every 3 seconds and turns it off when background sound is
 * muted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundPlay : MonoBehaviour {

    AudioSource m_Audio;

    private void Start()
    {
        m_Audio = GetComponent<AudioSource>();

        // The coroutine runs up to its first yield right away, so the source is enabled and played
        // once before the MuteBG check below.
        StartCoroutine(waitForSeconds());

        if(SoundManager.Instance.MuteBG)
        {
            m_Audio.enabled = false;
        }
        else
        {
            m_Audio.enabled = true;
        }
    }

    IEnumerator waitForSeconds()
    {
        m_Audio.enabled = true;

        while (true)
        {
            m_Audio.Play();

            yield return new WaitForSeconds(3f);
        }

    }
}
