// Stand-in for the Unity player itself: the host's part that runs frames, takes the player's input
// and loads levels. The start (examples/Play) and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float resumeAt;
		}

		/// <summary>
		/// Makes the objects of the level that Application.LoadLevel loaded, given its name.
		/// </summary>
		public static Action<string> levelMaker;
		internal static List<Object> toDestroy = new List<Object>();
		private static List<Routine> routines = new List<Routine>();
		private static Vector2? nextClick;
		private static bool nextBack;

		/// <summary>
		/// A click at a point of the 960x640 layout, for the next frame.
		/// </summary>
		public static void Click(float x, float y)
		{
			nextClick = new Vector2(x, y);
		}

		/// <summary>
		/// The back key (Escape), for the next frame.
		/// </summary>
		public static void Back()
		{
			nextBack = true;
		}

		/// <summary>
		/// Updates, then coroutines, then the GUI pass; then what was destroyed goes and a level asked for loads.
		/// </summary>
		public static void Frame(float step)
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			GUI.click = nextClick;
			Input.escapeDown = nextBack;
			nextClick = null;
			nextBack = false;

			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
				Call(b, "Update");
			}
			foreach (Routine r in routines.ToArray())
				if (Time.time >= r.resumeAt)
				{
					routines.Remove(r);
					Resume(r);
				}
			GUI.screen.Clear();
			foreach (MonoBehaviour b in Behaviours())
				Call(b, "OnGUI");

			foreach (Object obj in toDestroy)
				obj.DestroyNow();
			toDestroy.Clear();
			string level = Application.levelToLoad;
			Application.levelToLoad = null;
			if (level != null)
			{
				foreach (GameObject go in GameObject.scene.ToArray())
					if (!go.keptOnLoad)
						go.DestroyNow();
				Application.loadedLevelName = level;
				levelMaker(level);
			}
		}

		/// <summary>
		/// The physics' part: the body touched an object with this tag.
		/// </summary>
		public static void Touch(GameObject body, string tag)
		{
			GameObject other = new GameObject(tag);
			other.tag = tag;
			Component collider = other.AddComponent(typeof(Collider));
			foreach (Component c in body.components.ToArray())
				Call(c, "OnTriggerEnter", collider);
		}

		/// <summary>
		/// A fresh start: every object gone, the clock at 0 and the time scale at 1. The saved
		/// preferences stay, as a device keeps them between launches.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in GameObject.scene.ToArray())
				go.DestroyNow();
			routines.Clear();
			toDestroy.Clear();
			GUI.screen.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
			Application.levelToLoad = null;
			Application.loadedLevelName = "";
			nextClick = null;
			nextBack = false;
		}

		internal static void Resume(Routine r)
		{
			if (!r.owner || !r.steps.MoveNext())
				return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
			routines.Add(r);
		}

		internal static void Call(Component c, string method, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && c)
				m.Invoke(c, args);
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && c)
						live.Add((MonoBehaviour)c);
			return live;
		}
	}
}
