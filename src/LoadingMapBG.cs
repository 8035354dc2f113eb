/*
 * Sets the loading background from LoadingSceneManager.Temanames, mapping Tema_1 to 3 onto TemaBG
 * 0 to 2 on the first child SpriteRenderer; other names keep the sprite.
 */
using UnityEngine;

public class LoadingMapBG : MonoBehaviour
{
    SpriteRenderer m_spr;
    public Sprite[] TemaBG;
	// Use this for initialization
	void Start ()
    {
        m_spr = GetComponentInChildren<SpriteRenderer>();
        if(LoadingSceneManager.Temanames == "Tema_1")
        {
            m_spr.sprite = TemaBG[0];
        }
        else if (LoadingSceneManager.Temanames == "Tema_2")
        {
            m_spr.sprite = TemaBG[1];
        }
        else if (LoadingSceneManager.Temanames == "Tema_3")
        {
            m_spr.sprite = TemaBG[2];
        }
	}
}
