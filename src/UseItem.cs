/*
 * A use button: DontSet disables its collider and grays the label to 180/255, SetUp enables it
 * with black text, and a click sends UseItem to ParentPopUp.
 */
using UnityEngine;

public class UseItem : MonoBehaviour
{
    public UILabel m_Label;
    public GameObject ParentPopUp;
    void DontSet()
    {
        GetComponent<BoxCollider>().enabled = false;
        m_Label.color = new Color(180.0f / 255.0f, 180.0f / 255.0f, 180.0f / 255.0f, 1.0f);
    }
    void SetUp()
    {
        GetComponent<BoxCollider>().enabled = true;
        m_Label.color = new Color(0, 0, 0);
    }
    void OnClick()
    {
        ParentPopUp.SendMessage("UseItem");
    }
}
