using UnityEngine;

// Lays out scene objects as the scene files' inspector would: names, parents, what starts off,
// placeholder art, and which button runs which method.
static class Build
{
	// An object under parent (at the root when null) at a local position, switched off when active is false.
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		if (!active) go.SetActive(false);
		return go;
	}

	// A component added as the inspector would, returned for its fields to be set.
	public static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	// An NGUI button: a sprite with a collider whose UIButton runs target.method on a click.
	public static GameObject Button(string name, GameObject parent, MonoBehaviour target, string method, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		go.AddComponent<UISprite>();
		go.AddComponent<BoxCollider>();
		UIButton b = go.AddComponent<UIButton>();
		if (target != null) b.onClick.Add(new EventDelegate(target, method));
		return go;
	}

	// An NGUI label with its starting text.
	public static UILabel Label(string name, GameObject parent, string text = "", bool active = true)
	{
		UILabel l = Obj(name, parent, active).AddComponent<UILabel>();
		l.text = text;
		return l;
	}

	public static Sprite Sprite(string path)
	{
		return Resources.Load(path, typeof(Sprite)) as Sprite;
	}

	public static AudioClip Clip(string path)
	{
		return Resources.Load(path, typeof(AudioClip)) as AudioClip;
	}

	// NGUI's objects sit on the UI layer (5), which the world finger does not reach.
	public static void UILayer(GameObject g)
	{
		g.layer = 5;
		foreach (Transform t in g.transform) UILayer(t.gameObject);
	}
}
