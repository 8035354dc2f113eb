/*
 * Picks the item sprite by language: SpriteName[0] when the Korean flag is set, otherwise
 * SpriteName[1], after loading the item atlas from Resources.
 */
using UnityEngine;

public class ItemLaguage_EN : MonoBehaviour
{
    UISprite m_spr;
    public string[] SpriteName;
	
	void Start ()
    {
        m_spr = GetComponent<UISprite>();
        m_spr.atlas = Resources.Load("05.Models/AniAtlas/Ani_Item", typeof(UIAtlas)) as UIAtlas;
        if (PlayerManager.Instance.Laguage_Korean)
        {
            m_spr.spriteName = SpriteName[0];
        }
        else
        {
            m_spr.spriteName = SpriteName[1];
        }
    }
	
}
