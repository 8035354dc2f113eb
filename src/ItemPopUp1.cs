/*
 * Popup for the don't-move item. It works like the reverse-item popup but counts DontMove and
 * saves it under DontMoveItem. Using it needs a live enemy: the item is spent and the popup closes
 * only when an object named Enomy(Clone) is found.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class ItemPopUp1 : MonoBehaviour
{
    public GameObject AdsItem;
    public GameObject m_UseItem;
    public GameObject Player;
    /// <summary>
    /// Unlike the reverse-item popup, disabling also sends SetItemUse to the player before EndPop.
    /// </summary>
    void OnDisable()
    {
        Player.SendMessage("SetItemUse");
        if (GameObject.Find("Item"))
        {
            GameObject.Find("Item").SendMessage("EndPop");
        }
    }
    void OnEnable()
    {
        Player.SendMessage("SetItemUse");
        if (PlayerManager.Instance.DontMove > 0)
        {
            m_UseItem.SendMessage("SetUp");
        }
        else
        {
            m_UseItem.SendMessage("DontSet");
        }
    }

    /// <summary>
    /// Re-checked every frame so the button follows the current DontMove count.
    /// </summary>
    void Update()
    {
        if (PlayerManager.Instance.DontMove > 0)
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
        // The ad button's collider is off for 1 second; WaitEnable turns it on again.
        AdsItem.GetComponent<BoxCollider>().enabled = false;
        UnityAdsHelper.ShowAdDontMove("rewardedVideo");
        StartCoroutine("WaitEnable");
    }
    public void UseItem()// 아이템 하나 빼기
    {
        // With no enemy present, the count, the saved value and the popup all stay as they are.
        if (GameObject.Find("Enomy(Clone)"))
        {
            GameObject.Find("Enomy(Clone)").SendMessage("OnImageDontMove");
            PlayerManager.Instance.DontMove--;
            PlayerPrefs.SetInt("DontMoveItem", PlayerManager.Instance.DontMove);
            Player.SendMessage("DontMoveItemUse");
            gameObject.active = false;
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
