/*
 * Controls one theme's map icon. TemaOn swaps in the unlocked sprite and enables the collider so
 * the theme can be tapped, while ClearAniOn and ClearAniOff show or hide its clear animation.
 */
using UnityEngine;

public class TeamsOpen : MonoBehaviour {
    public Sprite m_TemaSprite;
    private SpriteRenderer m_spr;
    private PolygonCollider2D m_col;
    public GameObject ClearAni;
    void OnEnable()
    {
        // These components are cached on enable, so TemaOn relies on the object having been
        // enabled at least once.
        m_spr = this.GetComponent<SpriteRenderer>();
        m_col = this.GetComponent<PolygonCollider2D>();
    }

    void TemaOn()
    {
        if(this.gameObject.name == "Tema_2")
        {
            // Only Tema_2 and Tema_3 are moved to a fixed height; x is kept and z is reset to 0.
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, 2.12f, 0);
        }
        else if (this.gameObject.name == "Tema_3")
        {
            this.transform.localPosition = new Vector3(this.transform.localPosition.x, 1.965f, 0);
        }
        m_spr.sprite = m_TemaSprite;
        m_col.enabled = true;
    }
    void ClearAniOn()
    {
        ClearAni.active = true;
    }
    void ClearAniOff()
    {
        ClearAni.active = false;
    }
}
