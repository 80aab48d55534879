using UnityEngine;

/// <summary>
/// Sound effects and the background music, which loops from Start on an object of its own.
/// </summary>
public class MySound : MonoBehaviour {
	public static MySound SharedInstance;
	public bool soundON = true;
	public AudioSource music;
	
	void Awake()
	{
		SharedInstance = this;
	}
	
	void Start()
	{
		GameObject musicObject = new GameObject("Music");
		DontDestroyOnLoad(musicObject);
		music = (AudioSource)musicObject.AddComponent(typeof(AudioSource));
		music.clip = Resources.Load<AudioClip>("MUSIC");
		music.loop = true;
		music.Play();
	}
	
	public void setSoundMode(bool on)
	{
		soundON = on;
	}
	
	public void setMusicMode(bool on)
	{
		music.mute = !on;
	}
	
	/// <summary>
	/// Plays the clip on where's object while sound is on.
	/// </summary>
	public static void playSound(SOUND_CLIP clip, Transform where, bool loop)
	{
		if(!SharedInstance.soundON)
			return;
		AudioSource source = (AudioSource)where.gameObject.GetComponent(typeof(AudioSource));
		if(source == null)
			source = (AudioSource)where.gameObject.AddComponent(typeof(AudioSource));
		source.clip = Resources.Load<AudioClip>(clip.ToString());
		source.loop = loop;
		source.Play();
	}
}
