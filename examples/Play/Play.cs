// The start: the host's part and no more. It makes the boot scene's object and each level's player,
// then runs the game at 30 frames a second from the commands read on standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Play
{
	public const float FrameStep = 1.0f / 30.0f;

	static void Main()
	{
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	/// <summary>
	/// A fresh start with the boot scene: one object holding the game flow, the sound, the tweens and the leaderboard.
	/// </summary>
	public static void Boot()
	{
		Host.Reset();
		Host.levelMaker = MakeLevel;
		GameObject boot = new GameObject("GameManager");
		boot.AddComponent(typeof(GameManager));
		boot.AddComponent(typeof(MySound));
		boot.AddComponent(typeof(LeanTweenManager));
		boot.AddComponent(typeof(GooglePlayIntegration));
	}

	/// <summary>
	/// Every level but the main menu holds the player's car with its clock.
	/// </summary>
	static void MakeLevel(string level)
	{
		if (level == "MainMenu")
			return;
		GameObject player = new GameObject("Player");
		player.AddComponent(typeof(PlayerScript));
		player.AddComponent(typeof(InGameController));
	}

	/// <summary>
	/// wait SECONDS, click X Y, back, hit TAG, or show. A click, back or hit takes its frame and the next,
	/// so that show then holds the screen it led to.
	/// </summary>
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0])
		{
			case "wait":
				for (int frames = (int)Math.Round(Number(words[1]) / FrameStep); frames > 0; frames--)
					Host.Frame(FrameStep);
				return;
			case "click":
				Host.Click(Number(words[1]), Number(words[2]));
				break;
			case "back":
				Host.Back();
				break;
			case "hit":
				if (!PlayerScript.Instance)
				{
					Console.WriteLine("no car to hit anything");
					return;
				}
				Host.Touch(PlayerScript.Instance.gameObject, words[1]);
				break;
			case "show":
				Console.WriteLine("state " + GameStates.currentState);
				foreach (var drawn in GUI.screen)
					Console.WriteLine("  " + drawn.Key + " " + drawn.Value);
				return;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		Host.Frame(FrameStep);
		Host.Frame(FrameStep);
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
