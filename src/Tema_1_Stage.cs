/*
 * On enable, marks each numbered stage under this object as selectable or not by comparing its
 * number with ClearStage.
 */
using UnityEngine;

public class Tema_1_Stage : MonoBehaviour {

    void OnEnable()
    {
        Transform[] stageimages = this.GetComponentsInChildren<Transform>();

        if(stageimages != null)
        {
            for (int i = 0; i < stageimages.Length; i++)
            {
                if (stageimages[i] != this.transform)
                {
					if(stageimages[i].gameObject.name.Contains("stage")){continue;}
                    // Each active descendant other than the root, and other than those with stage
                    // in the name, must be named with a number, or int.Parse throws.
                    int StageNum = int.Parse(stageimages[i].gameObject.name);
					// For example, ClearStage 5 sends ColSet to stages 1 to 6 and ColNotSet to 7
					// onward.
					if (StageNum <= PlayerManager.Instance.ClearStage + 1)
                    {
						stageimages[i].SendMessage("ColSet");
                    }
                    else
                    {
						stageimages[i].SendMessage("ColNotSet");
                    }
                }
            }
        }
    }
}
