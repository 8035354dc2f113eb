// Stand-in for NGUI (the Unity UI toolkit, global namespace): only the widgets, fields and the
// button wiring the game's scripts and the host's scene builder use. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	// As NGUI: the nearest UIRect on an object above this one.
	public UIRect parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIRect r = t.GetComponent<UIRect>();
				if (r != null) return r;
			}
			return null;
		}
	}
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
	public int spacingY;
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	float mFill = 1f;
	public float fillAmount
	{
		get { return mFill; }
		set { mFill = Mathf.Clamp01(value); }
	}
}

public class UIPanel : UIRect
{
	float mAlpha = 1f;
	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}

// A sprite atlas asset; made by Resources.Load.
public class UIAtlas : UnityEngine.Object
{
	public UIAtlas() { }
}

public class UICamera : MonoBehaviour
{
	// NGUI answers whether a UI collider is under the screen point; no UI is laid out here.
	public static bool Raycast(Vector3 inPos)
	{
		return false;
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	// As NGUI: a switched-off button, or one whose collider is off, does not click.
	void OnClick()
	{
		if (!enabled) return;
		BoxCollider col = GetComponent<BoxCollider>();
		if (col != null && !col.enabled) return;
		EventDelegate.Execute(onClick);
	}
}

// An inspector-set call: a method of a behaviour, taking no arguments, whatever its access.
public class EventDelegate
{
	MonoBehaviour mTarget;
	string mMethodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	public void Execute()
	{
		if (mTarget == null) return;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = mTarget.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(mMethodName, flags, null, Type.EmptyTypes, null);
			if (m != null)
			{
				m.Invoke(mTarget, BindingFlags.DoNotWrapExceptions, null, null, null);
				return;
			}
		}
		throw new MissingMethodException(mTarget.GetType().Name, mMethodName);
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		// A copy, as a call may change the list.
		foreach (EventDelegate del in list.ToArray())
		{
			if (del != null) del.Execute();
		}
	}
}
