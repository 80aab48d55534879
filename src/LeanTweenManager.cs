using UnityEngine;

/// <summary>
/// Slides a screen's elements in. btnRect: 0 title, 1 Play, 2 Instructions, 3 About, 4 Sound, 5 unused,
/// 6 Leaderboard; each starts off screen.
/// </summary>
public class LeanTweenManager : MonoBehaviour {
	public static LeanTweenManager SharedInstance;
	public float slideTime = 1.0f;
	
	public LTRect[] btnRect = {
		new LTRect(-623.0f, 59.0f, 623.0f, 522.0f),
		new LTRect(960.0f, 150.0f, 201.0f, 71.0f),
		new LTRect(960.0f, 250.0f, 317.0f, 64.0f),
		new LTRect(960.0f, 335.0f, 317.0f, 64.0f),
		new LTRect(960.0f, 420.0f, 317.0f, 64.0f),
		new LTRect(960.0f, 0.0f, 0.0f, 0.0f),
		new LTRect(960.0f, 20.0f, 48.0f, 48.0f)
	};
	
	// Where each rect stands on the main menu.
	private Vector2[] mainMenuPlaces = {
		new Vector2(10.0f, 59.0f),
		new Vector2(678.0f, 150.0f),
		new Vector2(620.0f, 250.0f),
		new Vector2(620.0f, 335.0f),
		new Vector2(620.0f, 420.0f),
		new Vector2(960.0f, 0.0f),
		new Vector2(892.0f, 20.0f)
	};
	
	void Awake()
	{
		SharedInstance = this;
	}
	
	public void LeanTweens(string screen)
	{
		if(screen == "MAINMENU")
		{
			for(int i = 0; i < btnRect.Length; i++)
				LeanTween.move(btnRect[i], mainMenuPlaces[i], slideTime);
		}
	}
}
