using UnityEngine;

/// <summary>
/// The games service's leaderboard, through Unity's Social API.
/// </summary>
public class GooglePlayIntegration : MonoBehaviour {
	public static GooglePlayIntegration SharedInstance;
	
	void Awake()
	{
		SharedInstance = this;
	}
	
	public void showLeaderboard()
	{
		Social.ShowLeaderboardUI();
	}
}
