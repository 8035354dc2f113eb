/*
 * Activates the stage map for the chosen theme: "Tema_1", "Tema_2" and "Tema_3" show Tema_to_Stage
 * entries 0, 1 and 2. Any other TemaName shows none.
 */
using UnityEngine;

public class StageMap : MonoBehaviour {

    /// <summary>
    /// Needs at least three entries in theme order.
    /// </summary>
    public GameObject[] Tema_to_Stage;
    string TemaName;

    void Start ()
    {
        TemaName = PlayerManager.Instance.TemaName;

        if (TemaName == "Tema_1")
        {
            Tema_to_Stage[0].active = true;
        }
        else if (TemaName == "Tema_2")
        {
            Tema_to_Stage[1].active = true;
        }
        else if(TemaName == "Tema_3")
        {
            Tema_to_Stage[2].active = true;
        }
    }
}
