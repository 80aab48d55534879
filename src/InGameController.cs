using System;
using UnityEngine;

/// <summary>
/// The level's clock: it runs while the game is not paused, every 50 coins add time and a crash takes some.
/// </summary>
public class InGameController : MonoBehaviour {
	public static InGameController SharedInstance;
	public float timeLimit = 60.0f;
	public float coinBonus = 5.0f;
	public float crashPenalty = 1.0f;
	public int coinsForBonus = 50;
	// Coins toward the next bonus.
	public int collectablecount;
	private float timeLeft;
	private bool timeUp;
	
	void Awake()
	{
		SharedInstance = this;
		timeLeft = timeLimit;
	}
	
	void Update()
	{
		if(!GameManager.SharedInstance.isGamePause)
			timeLeft -= Time.deltaTime;
	}
	
	/// <summary>
	/// Called by every INGAME GUI pass: shows the whole seconds left and, once they reach 0, ends the game.
	/// </summary>
	public void InGameUpdate()
	{
		GameManager.SharedInstance.TimeLeft = Math.Max(0, (int)Math.Ceiling(timeLeft));
		if(GameManager.SharedInstance.TimeLeft == 0 && !timeUp)
		{
			timeUp = true;
			GameManager.SharedInstance.gamedes();
		}
	}
	
	public void CoinCollected()
	{
		collectablecount++;
		if(collectablecount == coinsForBonus)
		{
			collectablecount = 0;
			timeLeft += coinBonus;
		}
	}
	
	public void Crashed()
	{
		timeLeft -= crashPenalty;
	}
}
