/*
 * When enabled while a theme unlock is pending, makes this panel fully opaque, sends
 * ClearImageMoveOn with a per-theme step vector to ClearStageImages, and fades the panel out. If
 * both unlock flags are set, theme 2 takes precedence. If neither is set, nothing happens.
 */
using UnityEngine;
using System.Collections;

public class ChangeSceneClearToTema : MonoBehaviour {
    public GameObject ClearStageImages;
    private UIPanel m_panel;
    private Vector3 Pos = Vector3.zero;

    void OnEnable()
    {
        m_panel = this.GetComponent<UIPanel>();
        
        if(PlayerManager.Instance.Change2TemaOnce)
        {
            m_panel.alpha = 1f;
            Pos = new Vector3(-0.0081f, 0.022f, 1);
            StartCoroutine(Clear());
        }
        else if (PlayerManager.Instance.Change3TemaOnce)
        {
            m_panel.alpha = 1f;
            Pos = new Vector3(0.0150f, 0.022f, 1);
            StartCoroutine(Clear());

        }
    }

    IEnumerator Clear()
    {
        float Timer = 0f;
        ClearStageImages.SendMessage("ClearImageMoveOn",Pos);
        // Forty steps of 0.025 take alpha from 1 to 0 over about two seconds of 0.05 waits.
        while (Timer < 2f)
        {
            m_panel.alpha -= (0.025f);
            yield return new WaitForSeconds(0.05f);
            Timer += 0.05f;
        }
            
    }
}
