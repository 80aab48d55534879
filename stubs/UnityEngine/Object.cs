// Stand-in for Unity's object model (UnityEngine.dll): only the members this game calls.
// Unity itself is not rebuilt; Host.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Unity's null rule: a destroyed object equals null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Host.toDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.keptOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in GameObject.scene)
			{
				Component c = go.GetComponent(type);
				if (c)
					return c;
			}
			return null;
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		/// <summary>
		/// Awake runs at once; Start waits for the component's first frame.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			Host.Call(c, "Awake");
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && c)
					return c;
			return null;
		}

		internal override void DestroyNow()
		{
			destroyed = true;
			scene.Remove(this);
			foreach (Component c in components)
				c.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}
	}

	public class Transform : Component
	{
	}

	public class Collider : Component
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Runs the coroutine at once up to its first yield; it stops when this behaviour is destroyed.
		/// </summary>
		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Host.Resume(new Host.Routine { owner = this, steps = routine });
		}
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>
	/// There is no audio device here: what would be heard is reported with Debug.Log.
	/// </summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		private bool muted;

		public bool mute
		{
			get { return muted; }
			set
			{
				muted = value;
				Debug.Log("AudioSource on " + name + (value ? " muted" : " unmuted"));
			}
		}

		public void Play()
		{
			Debug.Log("AudioSource on " + name + " plays " + clip.name + (loop ? " in a loop" : ""));
		}
	}
}
