// Stand-in for Unity's immediate-mode GUI: instead of painting, it keeps what the frame drew.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>
		/// What the last frame drew, in order: an image's name or a label's text in quotes, with its rect.
		/// </summary>
		public static List<KeyValuePair<string, Rect>> screen = new List<KeyValuePair<string, Rect>>();
		internal static List<Vector2> groups = new List<Vector2>();
		internal static Vector2? click;

		private static Rect OnScreen(Rect position)
		{
			foreach (Vector2 offset in groups)
			{
				position.x += offset.x;
				position.y += offset.y;
			}
			return position;
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			screen.Add(new KeyValuePair<string, Rect>(image.name, OnScreen(position)));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (text != "")
				screen.Add(new KeyValuePair<string, Rect>("\"" + text + "\"", OnScreen(position)));
		}

		/// <summary>
		/// True when the frame's click falls inside the button; the click is then used up.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Label(position, text, style);
			if (click == null || !OnScreen(position).Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static void BeginGroup(Rect position, string text)
		{
			Label(position, text, null);
			groups.Add(new Vector2(position.x, position.y));
		}

		public static void EndGroup()
		{
			groups.RemoveAt(groups.Count - 1);
		}
	}
}
