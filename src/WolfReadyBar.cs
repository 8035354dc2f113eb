using UnityEngine;
using System.Collections;

public class WolfReadyBar : MonoBehaviour {

    public UISprite Wolfs_Ready_4;
    public GameObject WolfReadyOK;
    public GameObject WolfReadyNot;
    int LoadTurn;

    // A gauge stopped by the disable starts again on the next enable.
    void OnDisable()
    {
        LoadTurn = 0;
    }
	/// <summary>
	/// Once a turn: PlayTurn 1 to 4 starts one GaugeTimer. Turn 5 swaps the not-ready marker for
	/// the ready one, and other turns do nothing.
	/// </summary>
	void Update ()
    {
        if (LoadTurn != PlayerManager.Instance.PlayTurn)
        {
            LoadTurn = PlayerManager.Instance.PlayTurn;
            LoadingWolf(LoadTurn);
        }
	}

    void LoadingWolf(int Turn)
    {
        switch (Turn)
        {
            case 1:
                StartCoroutine("GaugeTimer", 0.18f);
                break;
            case 2:
                StartCoroutine("GaugeTimer", 0.32f);
                break;
            case 3:
                StartCoroutine("GaugeTimer", 0.5f);
                break;
            case 4:
                StartCoroutine("GaugeTimer", 0.74f);
                break;
            case 5:
                WolfReadyNot.active = false;
                WolfReadyOK.active = true;
                break;
        }
    }
    /// <summary>
    /// Each running coroutine adds 0.01 every 0.1 seconds until fillAmount reaches the limit. For
    /// example, from 0.18 to 0.32 one coroutine needs 14 steps.
    /// </summary>
    IEnumerator GaugeTimer(float GuageLimit)
    {
        while (Wolfs_Ready_4.fillAmount < GuageLimit)
        {
            Wolfs_Ready_4.fillAmount += 0.01f;
            yield return new WaitForSeconds(0.1f);

        }
    }
}
