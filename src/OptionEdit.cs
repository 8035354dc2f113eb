/*
 * When disabled, sends OptionOff to a child named GameUI if one exists.
 */
using UnityEngine;

public class OptionEdit : MonoBehaviour
{

    void OnDisable()
    {
        if (transform.Find("GameUI"))
        {
            transform.Find("GameUI").SendMessage("OptionOff");
        }
    }
}
