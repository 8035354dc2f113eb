using UnityEngine;

/// <summary>
/// On the wolf warning. InGameUI shows the warning only while Once is false, and Once is set when
/// the warning closes, so it shows once a stage.
/// </summary>
public class EnomyWarningUI : MonoBehaviour
{
    public bool Once = false;

    void OnDisable()
    {
        Once = true;
    }
}
