namespace UnityEngine {
	/// <summary>
	/// Each name is a sound in Resources/.
	/// </summary>
	public enum SOUND_CLIP {
		LOSE,
		CLICK
	}
}
