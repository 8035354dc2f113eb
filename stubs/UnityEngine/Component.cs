// Stand-in for Unity's Component, Behaviour and MonoBehaviour: the lifecycle flags and the
// coroutine calls; the engine loop in Engine.cs drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, started;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (awoken && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return on && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) return null;
			if (!gameObject.activeInHierarchy)
			{
				// Unity reports this as an error; this stub writes it as a plain log line.
				Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.Methods(GetType(), methodName).FirstOrDefault();
			if (m == null) { Debug.Log("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 0 ? null : new[] { Engine.Convert(value, m.GetParameters()[0].ParameterType) };
			return StartCoroutine((IEnumerator)Engine.Invoke(m, this, args));
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A running coroutine: resumed by the engine loop when what it waits for is over.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
		internal bool done;
		float resumeAt;
		int lastFrame;
		object waitingOn;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			routines.Push(routine);
		}

		internal bool Due
		{
			get
			{
				if (done || lastFrame == Time.frameCount || Time.time < resumeAt) return false;
				if (waitingOn is Coroutine) return ((Coroutine)waitingOn).done;
				if (waitingOn is AsyncOperation) return ((AsyncOperation)waitingOn).isDone;
				return true;
			}
		}

		internal void Step()
		{
			lastFrame = Time.frameCount;
			waitingOn = null;
			resumeAt = 0;
			while (routines.Count > 0)
			{
				IEnumerator r = routines.Peek();
				bool more;
				try { more = r.MoveNext(); }
				catch (Exception e) { Engine.LogException(e); done = true; return; }
				if (!more) { routines.Pop(); continue; }
				object y = r.Current;
				if (y is IEnumerator) { routines.Push((IEnumerator)y); continue; }
				if (y is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)y).seconds - 1e-5f;
				else waitingOn = y;
				return;
			}
			done = true;
		}
	}
}
