/*
 * Each frame copies the reverse-item or don't-move count into this label, choosing by the
 * GameObject's name; other names leave the text alone.
 */
using UnityEngine;

public class ItemNums : MonoBehaviour
{
    UILabel m_Label;
	
	void Start ()
    {
        m_Label = GetComponent<UILabel>();
	
	}
	
	void Update ()
    {
		if(name == "Num_R")
        {
            m_Label.text = PlayerManager.Instance.ReverseItem.ToString();
        }
        else if(name == "Num_DM")
        {
            m_Label.text = PlayerManager.Instance.DontMove.ToString();
        }
	}
}
