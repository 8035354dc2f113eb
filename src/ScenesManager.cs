/*
 * Persistent, lazily created scene switcher. The GO_, Go_ and GameScene_ methods load a scene
 * immediately. A ReStage_N method starts an async load of a theme game scene that is held back
 * from activating. A later ReStart call lets that pending load activate and clears it. All four
 * ReStart methods act on whichever load is pending, and each requires a prior ReStage call.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class ScenesManager : MonoBehaviour {

    static ScenesManager sInstance = null;
    /// <summary>
    /// Holds the single pending async load. A second ReStage call replaces the reference.
    /// </summary>
    AsyncOperation op = null;


    public static ScenesManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                var go = new GameObject();
                go.name = "_ScenesManager";
                sInstance = go.AddComponent<ScenesManager>();
            }
            return sInstance;
        }
    }

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public void GO_to_Main()
    {
        SceneManager.LoadScene("Main");
    }

    public void GO_to_TemaScene()
    {
        SceneManager.LoadScene("Tema");
    }

    public void Go_to_Stage()
    {
        SceneManager.LoadScene("Stage");
    }

    public void GameScene_Tema_1()
    {
        SceneManager.LoadScene("Tema_Game_1");
    }

    public void GameScene_Tema_2()
    {
        SceneManager.LoadScene("Tema_Game_2");
    }

    public void GameScene_Tema_3()
    {
        SceneManager.LoadScene("Tema_Game_3");
    }

    public void ReStage_1()
    {
        op = SceneManager.LoadSceneAsync("Tema_Game_1");
        // With activation off, Unity pauses the load at 0.9 progress until allowSceneActivation is
        // set to true.
        op.allowSceneActivation = false;
    }

    public void ReStage_2()
    {
        op = SceneManager.LoadSceneAsync("Tema_Game_2");
        op.allowSceneActivation = false;
    }

    public void ReStage_3()
    {
        op = SceneManager.LoadSceneAsync("Tema_Game_3");
        op.allowSceneActivation = false;
    }

    public void ReStart_Tema1()
    {
        op.allowSceneActivation = true;
        // Cleared so each restart needs a fresh ReStage call.
        op = null;
    }

    public void ReStart_Tema2()
    {
        op.allowSceneActivation = true;
        op = null;
    }

    public void ReStart_Tema3()
    {
        op.allowSceneActivation = true;
        op = null;
    }

    public void ReStart_Games()
    {
        op.allowSceneActivation = true;
        op = null;
    }
}
