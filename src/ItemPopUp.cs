/*
 * Popup for the reverse item. While active it enables its use button only when ReverseItem is
 * above 0, offers a rewarded ad, and on use spends one item and closes. Closing sends EndPop to
 * the object named Item so the other item buttons work again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class ItemPopUp : MonoBehaviour
{
    public GameObject AdsItem;
    public GameObject m_UseItem;
    public GameObject Player;
    void OnDisable()
    {
        if (GameObject.Find("Item"))
        {
            GameObject.Find("Item").SendMessage("EndPop");
        }
    }
    void OnEnable()
    {
        Player.SendMessage("SetItemUse");
        if (PlayerManager.Instance.ReverseItem > 0)
        {
            m_UseItem.SendMessage("SetUp");
        }
        else
        {
            m_UseItem.SendMessage("DontSet");
        }
    }

    /// <summary>
    /// Checked every frame, so the use button turns on as soon as the count rises above 0, for
    /// example after the ad reward.
    /// </summary>
    void Update()
    {
        if (PlayerManager.Instance.ReverseItem > 0)
        {
            m_UseItem.SendMessage("SetUp");
        }
        else
        {
            m_UseItem.SendMessage("DontSet");
        }
        
    }

    public void UseAdMob()// 광고후 아이템 지급
    {

        // The ad button's collider is off for 1 second, stopping repeated taps from starting more
        // ads.
        AdsItem.GetComponent<BoxCollider>().enabled = false;
        UnityAdsHelper.ShowAdReverse("rewardedVideo");
        StartCoroutine("WaitEnable");
    }
    public void UseItem()// 아이템 하나 빼기
    {
        PlayerManager.Instance.ReverseItem--;
        PlayerPrefs.SetInt("ReverseItem", PlayerManager.Instance.ReverseItem);
        Player.SendMessage("ReverseItemUse");
        // Deactivating runs OnDisable, which sends EndPop before AllOptionColDisable below grays
        // every item button.
        gameObject.active = false;

        Player.SendMessage("SetItemUse");
        if (GameObject.Find("Item"))
        {
            GameObject.Find("Item").SendMessage("AllOptionColDisable");
        }
    }
    public void ExitPop()
    {
        gameObject.active = false;
        Player.SendMessage("WaitItem");
    }
    IEnumerator WaitEnable()
    {
        yield return new WaitForSeconds(1.0f);
        AdsItem.GetComponent<BoxCollider>().enabled = true;
    }
}
