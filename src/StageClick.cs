/*
 * Stage-select tile. When the mouse is released and UICamera.Raycast reports no UI hit, it sends
 * its own name, parsed as the stage number, to StageUI. ColSet and ColNotSet swap the sprite and
 * enable or disable the collider.
 */
using UnityEngine;

public class StageClick : MonoBehaviour {

    public Sprite[] Images;
    SpriteRenderer m_spr;

    void Start()
    {
        m_spr = GetComponent<SpriteRenderer>();
    }

    void OnMouseUp()
    {
        if(!UICamera.Raycast(Input.mousePosition))
        {
            // The object name must be a plain integer. For example, "12" sends 12, and a
            // non-numeric name makes int.Parse throw.
            int Number = int.Parse(gameObject.name); 

            GameObject.Find("StageUI").SendMessage("SelectToStage", Number);
        }
    }

    void ColSet()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = Images[0];
        // Enabling the collider lets the tile receive OnMouseUp, and ColNotSet turns that off.
        gameObject.GetComponent<PolygonCollider2D>().enabled = true;
    }

    void ColNotSet()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = Images[1];
        gameObject.GetComponent<PolygonCollider2D>().enabled = false;
    }
}
