/*
 * Keeps at most one item popup open through the Checked flag, and grays or enables the item
 * buttons. Checked is set by a click or OpenPop and cleared only by EndPop, which the popups and
 * the option panel send when they close. DontMoveButton[1], the don't-move button, stays off until
 * EnomyManager reports an enemy; CreateEnomyItem turns it on.
 */
using UnityEngine;

public class ItemSelect : MonoBehaviour
{
    public GameObject[] DontMoveButton;
    public GameObject[] ItemPopUp;
    public bool Checked = false;
	// Use this for initialization
	void Start ()
    {
        if (!EnomyManager.Instance.EnomyCreate)
        {
            DontMoveButton[1].GetComponent<BoxCollider>().enabled = false;
        }
    }
    void CreateEnomyItem()
    {
        DontMoveButton[1].GetComponent<UISprite>().color = Color.white;
        DontMoveButton[1].GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Grays and disables every button; ItemPopUp.UseItem sends this after an item is spent.
    /// </summary>
    void AllOptionColDisable()
    {
        for (int i = 0; i<DontMoveButton.Length; i++)
        {
            DontMoveButton[i].GetComponent<UISprite>().color = Color.gray;
            DontMoveButton[i].GetComponent<BoxCollider>().enabled = false;
        }
    }
    /// <summary>
    /// Re-enables every button except index 1, which follows EnomyCreate: gray and off without an
    /// enemy, white and on with one.
    /// </summary>
    void AllOptionColEnable()
    {
        for (int i = 0; i < DontMoveButton.Length; i++)
        {
            if (i == 1)
            {
                if (!EnomyManager.Instance.EnomyCreate)
                {
                    DontMoveButton[1].GetComponent<UISprite>().color = Color.gray;
                    DontMoveButton[1].GetComponent<BoxCollider>().enabled = false;
                }
                else
                {
                    DontMoveButton[1].GetComponent<UISprite>().color = Color.white;
                    DontMoveButton[1].GetComponent<BoxCollider>().enabled = true;
                }
            }
            else
            {
                DontMoveButton[i].GetComponent<UISprite>().color = Color.white;
                DontMoveButton[i].GetComponent<BoxCollider>().enabled = true;
            }
                
        }
    }
    public void ClickToReverseItem()
    {
        if (!Checked)
        {
            Checked = true;
            ItemPopUp[0].active = true;
        }
        
    }
    /// <summary>
    /// Needs both an existing enemy and no open popup.
    /// </summary>
    public void ClickToDontMoveItem()
    {
        if (EnomyManager.Instance.EnomyCreate && !Checked)
        {
            Checked = true;
            
            ItemPopUp[1].active = true;
        }
    }
    void OpenPop()
    {
        Checked = true;
    }
    void EndPop()
    {
        Checked = false;
    }
}
