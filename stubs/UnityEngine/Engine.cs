// Stand-in for the plain parts of Unity's engine API (UnityEngine.dll) that this game calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;
		public static Color black = new Color(0f, 0f, 0f);
		public static Color white = new Color(1f, 1f, 1f);
		public static Color yellow = new Color(1f, 0.92f, 0.016f);

		public Color(float r, float g, float b)
		{
			this.r = r; this.g = g; this.b = b; a = 1f;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x; this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	/// <summary>
	/// time and deltaTime move by the frame's step times timeScale.
	/// </summary>
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1f;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void DeleteAll() { values.Clear(); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }

		public static int GetInt(string key)
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		internal static string levelToLoad;

		/// <summary>
		/// The level is loaded at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static bool escapeDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && escapeDown;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// The sign-in and games service is not here: asking for the leaderboard is only reported.
	/// </summary>
	public static class Social
	{
		public static void ShowLeaderboardUI()
		{
			Debug.Log("Social: the leaderboard was asked for");
		}
	}

	/// <summary>
	/// Loads from the Resources folder beside the build output; the path leaves out the file's ending.
	/// </summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (Directory.GetFiles(folder, path + ".*").Length == 0)
				return null;
			T asset = new T();
			asset.name = path;
			return asset;
		}
	}
}
