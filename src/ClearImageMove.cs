/*
 * Receives ClearImageMoveOn with a step vector and shows ClearImage, then shrinks and moves it in
 * small steps. Afterwards it sends OpenAniClear2 or OpenAniClear3 to TemaInfo, activates the
 * matching AniClear entry and hides its own object.
 */
using UnityEngine;
using System.Collections;

public class ClearImageMove : MonoBehaviour {
    public GameObject ClearImage;
    public GameObject TemaInfo;
    public GameObject[] AniClear;
    private Vector3 SetPos = Vector3.zero;

    void ClearImageMoveOn(Vector3 pos)
    {
        SetPos = pos;
        ClearImage.active = true;
        StartCoroutine(MoveImage());
    }

    IEnumerator MoveImage()
    {
        float Timer = 0f;
        
        // Timer counts steps rather than measured time. There are about 90 steps, and each one
        // shrinks the scale by 0.01 and translates by SetPos.
        while (Timer < 0.9f)
        {
            ClearImage.transform.localScale -= new Vector3(0.01f, 0.01f, 0);
            ClearImage.transform.Translate(SetPos);
            yield return new WaitForSeconds(0.01f);
            Timer += 0.01f;
        }

        if(PlayerManager.Instance.Change2TemaOnce)
        {

            this.TemaInfo.SendMessage("OpenAniClear2");
            AniClear[0].active = true;
        }
        else if(PlayerManager.Instance.Change3TemaOnce)
        {
            this.TemaInfo.SendMessage("OpenAniClear3");
            AniClear[1].active = true;
        }
        this.gameObject.active = false;
    }

}
