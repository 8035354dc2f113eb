/*
 * Shows the all-clear popup with a Korean or English sprite from the BasicUI atlas; Okay clears
 * PlayerManager's AllClear flag and hides the popup.
 */
using UnityEngine;

public class AllClearPopUp : MonoBehaviour {
	public UISprite m_spr;
	void Start()
	{
		m_spr = GetComponentInChildren<UISprite>();
		m_spr.atlas = Resources.Load("05.Models/BasicUIAtlas/BasicUI", typeof(UIAtlas)) as UIAtlas;

		if(PlayerManager.Instance.Laguage_Korean)
		{
			m_spr.spriteName = "update_1[K]";
		}
		else
		{
			m_spr.spriteName = "update_1[E]";
		}
	}
    public void Okay()
    {
        PlayerManager.Instance.AllClear = false;
        this.gameObject.active = false;
    }
}
