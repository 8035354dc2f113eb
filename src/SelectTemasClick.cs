/*
 * Handles taps on the theme map. A release outside any NGUI widget is hit-tested against 2D
 * colliders, and a hit stores the collider's name as the chosen theme, applies that theme's images
 * and loads the Stage scene. The class also shows m_change when a theme unlock is pending and
 * opens BackPopup when Escape is pressed on Android.
 */
using UnityEngine;

public class SelectTemasClick : MonoBehaviour {
	public GameObject m_change;
    public GameObject Maps;
    public GameObject[] TemaOpen;
    public GameObject BackPopup;
	void Start()
	{
		if(PlayerManager.Instance.Change2TemaOnce || PlayerManager.Instance.Change3TemaOnce)
		{
			m_change.active = true;
		}
	}
    void Update()
    {
        if (!UICamera.Raycast(Input.mousePosition))
        {
            if (Input.GetMouseButtonUp(0))
            {

                // Converting to Vector2 drops z, and a zero-direction ray makes Physics2D.Raycast
                // test only the point under the pointer; TeamsOpen.TemaOn enables the colliders
                // that can be hit.
                Vector2 v = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Ray2D ray = new Ray2D(v, Vector2.zero);
                RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);

                if (hit.collider != null)
                {

                    // Any hit loads Stage with the collider's name, but only Tema_1 to Tema_3 also
                    // pick an image set.
                    PlayerManager.Instance.TemaName = hit.collider.gameObject.name;
                    if (hit.collider.gameObject.name == "Tema_1")
                    {
						ImagesManager.Instance.Tema1ImageSetting();
                    }
                    else if (hit.collider.gameObject.name == "Tema_2")
                    {
						ImagesManager.Instance.Tema2ImageSetting();
                    }
                    else if (hit.collider.gameObject.name == "Tema_3")
                    {
						ImagesManager.Instance.Tema3ImageSetting();
                    }
					LoadingSceneManager.LoadScene("Stage", (hit.collider.gameObject.name));
					// Both flags are cleared here so ChangeSceneClearToTema and TemaCheck no
					// longer treat an unlock as pending.
					PlayerManager.Instance.Change2TemaOnce = false;
					PlayerManager.Instance.Change3TemaOnce = false;
                }

            }
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                BackPopup.active = true;
            }
        }
    }
}
