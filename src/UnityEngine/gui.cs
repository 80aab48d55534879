using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Draws on the 960x640 layout with the game's images, loaded once each by their IMAGE_TYPE name.
	/// </summary>
	public static class gui {
		private static Dictionary<IMAGE_TYPE, Texture2D> images = new Dictionary<IMAGE_TYPE, Texture2D>();
		
		private static Texture2D Image(IMAGE_TYPE type)
		{
			if(!images.ContainsKey(type))
				images[type] = Resources.Load<Texture2D>(type.ToString());
			return images[type];
		}
		
		public static void DrawTexture(float x, float y, float w, float h, IMAGE_TYPE type)
		{
			GUI.DrawTexture(new Rect(x, y, w, h), Image(type));
		}
		
		/// <summary>
		/// Draws the active image when showActive is set or the button is pressed, the normal one otherwise.
		/// A null style draws the caption in the default style; clickSound plays MySound's click when pressed.
		/// </summary>
		public static bool Button(float x, float y, float w, float h, IMAGE_TYPE normal, IMAGE_TYPE active,
			bool showActive = false, GUIStyle style = null, string caption = "", bool clickSound = false)
		{
			Rect rect = new Rect(x, y, w, h);
			bool pressed = GUI.Button(rect, "", style);
			DrawTexture(x, y, w, h, showActive || pressed ? active : normal);
			GUI.Label(rect, caption, style ?? new GUIStyle());
			if(pressed && clickSound)
				MySound.playSound(SOUND_CLIP.CLICK, MySound.SharedInstance.transform, false);
			return pressed;
		}
		
		public static void Label(float x, float y, float w, float h, string text, int fontSize, Color color)
		{
			GUIStyle style = new GUIStyle();
			style.fontSize = fontSize;
			style.normal.textColor = color;
			GUI.Label(new Rect(x, y, w, h), text, style);
		}
		
		public static void BeginGroup(float x, float y, float w, float h, string text)
		{
			GUI.BeginGroup(new Rect(x, y, w, h), text);
		}
		
		public static void EndGroup()
		{
			GUI.EndGroup();
		}
	}
}
