using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// LoadScene keeps the scene to open and the theme, then opens the "Loading" scene. On that
/// scene this component loads the kept scene in the background and lets it appear once loaded.
/// </summary>
public class LoadingSceneManager : MonoBehaviour
{
    public static string nextScene;
    // Read by LoadingMapBG to pick the theme background.
    public static string Temanames;

    void Start()
    {
        StartCoroutine(LoadAsyncScene());
    }

    public static void LoadScene(string sceneName, string temaName)
    {
        nextScene = sceneName;
        Temanames = temaName;
        SceneManager.LoadScene("Loading");
    }

    /// <summary>
    /// Activation is held until progress reaches 0.9, the point where Unity has loaded the scene
    /// and waits for allowSceneActivation.
    /// </summary>
    IEnumerator LoadAsyncScene()
    {
        yield return null;
        AsyncOperation op = SceneManager.LoadSceneAsync(nextScene);
        op.allowSceneActivation = false;
        while (!op.isDone)
        {
            yield return null;
            if (op.progress >= 0.9f)
            {
                op.allowSceneActivation = true;
            }
        }
    }
}
