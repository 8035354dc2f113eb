// Stand-in for Unity's built-in components: Camera, colliders and Physics2D, renderers, sprites,
// TextMesh and audio. Nothing is drawn: a camera only maps the screen to the world.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public bool orthographic = true;

		public static Camera main
		{
			get
			{
				return Engine.SceneObjects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (s.x / Screen.width - 0.5f) * 2 * HalfWidth, p.y + (s.y / Screen.height - 0.5f) * 2 * orthographicSize, p.z + s.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			Vector3 p = transform.position;
			return new Vector3((w.x - p.x) / (2 * HalfWidth) + 0.5f, (w.y - p.y) / (2 * orthographicSize) + 0.5f, w.z - p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 v = WorldToViewportPoint(w);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	// A 2D collider is a box of 1x1 in its object's local units, around its position.
	public class Collider2D : Behaviour
	{
		internal Vector2 Size { get { return new Vector2(1, 1); } }
	}
	public class PolygonCollider2D : Collider2D { }

	public struct Ray2D
	{
		public Vector2 origin, direction;
		public Ray2D(Vector2 origin, Vector2 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public static implicit operator bool(RaycastHit2D h) { return h.collider != null; }
	}

	public static class Physics2D
	{
		// With a zero direction: the enabled collider of an active object that holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			hit.collider = Engine.SceneObjects.Where(g => g.activeInHierarchy)
				.Select(g => g.GetComponent<Collider2D>())
				.Where(c => c != null && c.enabled && Engine.Holds(c.transform, c.Size, origin))
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
			return hit;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute, loop, playOnAwake = true;
		public bool isPlaying { get; private set; }

		void Awake() { if (playOnAwake && clip != null) Play(); }

		// Heard at the end of the frame, as the source then stands: a switched-off, muted or silent
		// source plays nothing.
		public void Play()
		{
			isPlaying = clip != null && isActiveAndEnabled;
			if (isPlaying) Engine.sounds.Add(this);
		}
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1); }
		public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null && isActiveAndEnabled) Heard(c, volume * volumeScale); }

		internal void Heard(AudioClip c, float v)
		{
			if (!mute && v > 0 && isActiveAndEnabled) Debug.Log("Sound " + c.name + " volume " + v.ToString("0.##"));
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
