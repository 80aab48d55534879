using UnityEngine;

/// <summary>
/// The player's car: drives on while the game is not paused, counts coins and reports crashes to the clock.
/// </summary>
public class PlayerScript : MonoBehaviour {
	public static PlayerScript Instance;
	public float speed = 20.0f;
	public int levelDistance = 250;
	public int distanceCovered;
	public int coin_count;
	public bool showText;
	public bool nextlevel;
	private float distance;
	private int nextLevelAt;
	
	void Awake()
	{
		Instance = this;
	}
	
	void Start()
	{
		nextLevelAt = levelDistance;
		// The hint shows for the level's first 5 s; WinPlayer clears it.
		showText = true;
		GameManager.SharedInstance.WinPlayer();
	}
	
	void Update()
	{
		if(GameManager.SharedInstance.isGamePause)
			return;
		distance += speed * Time.deltaTime;
		distanceCovered = (int)distance;
		if(distanceCovered >= nextLevelAt)
		{
			nextLevelAt += levelDistance;
			nextlevel = true;
			showText = true;
			GameManager.SharedInstance.WinPlayer();
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Coin")
		{
			coin_count++;
			InGameController.SharedInstance.CoinCollected();
		}
		else if(other.tag == "Obstacle")
		{
			InGameController.SharedInstance.Crashed();
		}
	}
}
