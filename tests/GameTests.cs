// Plays the game as the start runs it: its boot scene, its levels and its commands.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the whole game through Play.Command, the same way the console start does, then checks the
/// resulting state through GameStates, the rects that the last GUI pass drew, and the console
/// output. Each test gets a new instance, so the constructor reboots the host before every test.
/// The games, the host and GUI.screen are static, which is why the assembly turns off parallel test
/// runs. Click points are picked to land inside the slid-in rects from LeanTweenManager.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Console.SetOut sends Debug.Log and Play's own messages here, so Said can count them.
	/// </summary>
	private StringWriter output = new StringWriter();

	public GameTests()
	{
		System.Console.SetOut(output);
		// Host.Reset leaves PlayerPrefs in place, so they are cleared here to make every test a
		// first launch that shows the first help.
		PlayerPrefs.DeleteAll();
		Play.Boot();
	}

	/// <summary>
	/// Per Play.Command, each click, back or hit runs two frames, and "wait S" runs round(S × 30)
	/// frames; for example, "wait 1.1" is 33 frames.
	/// </summary>
	private static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Play.Command(command);
	}

	/// <summary>
	/// Where the last frame drew an image or a "label", or null.
	/// </summary>
	private static Rect? At(string drawn)
	{
		// GUI.screen is cleared before each GUI pass, so this sees only the last frame, and it
		// returns the first entry that matches.
		return GUI.screen.Where(d => d.Key == drawn).Select(d => (Rect?)d.Value).FirstOrDefault();
	}

	private static GAME_STATE State => GameStates.currentState;

	/// <summary>
	/// Counts matching lines across everything written since the constructor, not just the last
	/// command.
	/// </summary>
	private int Said(string words) => output.ToString().Split('\n').Count(line => line.Contains(words));

	/// <summary>
	/// From the main menu through the loading screen and the first help into play.
	/// </summary>
	private void StartLevel()
	{
		// The "wait 1" lets the menu finish its 1 s slide, so that (778, 185) lands in the Play
		// rect, which spans x 678–879 and y 150–221.
		Run("wait 1", "click 778 185", "wait 1", "click 480 545", "wait 0.5");
		Assert.Equal(GAME_STATE.INGAME, State);
	}

	[Fact]
	public void StartShowsTheMainMenu()
	{
		Run("wait 2");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Assert.Equal(new Rect(10f, 59f, 623f, 522f), At("TEXT_TITLE"));
		Assert.Equal(new Rect(678f, 150f, 201f, 71f), At("BTN_START_NORMAL"));
	}

	[Fact]
	public void InstructionsShowTheHelpAndHomeReturns()
	{
		Run("wait 1", "click 778 282");
		Assert.Equal(GAME_STATE.HELP, State);
		Assert.NotNull(At("TEXT_HELP"));
		Assert.NotNull(At("\"Swipe Left nd Right to\""));
		Assert.NotNull(At("\"avoid Crashes... \""));
		Run("click 90 587");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
	}

	[Fact]
	public void AboutShowsTheRulesAndHomeReturns()
	{
		Run("wait 1", "click 778 367");
		Assert.Equal(GAME_STATE.ABOUTGAME, State);
		Assert.NotNull(At("\"About\""));
		Assert.NotNull(At("\"Collect 50 coins to Gain Extra 5 seconds.....\""));
		Run("click 90 587");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
	}

	[Fact]
	public void BackKeyReturnsToTheScreenBefore()
	{
		Run("wait 1", "click 778 282", "back");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Run("click 778 367", "back");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Assert.Equal(GAME_STATE.ABOUTGAME, GameStates.previousState);
	}

	[Fact]
	public void MenuSlidesInBeforeItsButtonsAnswer()
	{
		// After 6 frames the slide is 0.2 done. The title's x is −623 + 633 × 0.2 = −496.4, and
		// Instructions is at 960 − 340 × 0.2 = 892, so a click at x 778 still misses it.
		Run("wait 0.2");
		Assert.True(At("TEXT_TITLE").Value.x < 0f);
		Assert.True(At("BTN_INSTRUCTIONS_NORMAL").Value.x > 800f);
		Run("click 778 282");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Run("wait 1");
		Assert.Equal(new Rect(620f, 250f, 317f, 64f), At("BTN_INSTRUCTIONS_NORMAL"));
		Run("click 778 282");
		Assert.Equal(GAME_STATE.HELP, State);
	}

	[Fact]
	public void SoundButtonSwitchesSoundAndMusic()
	{
		Run("wait 1");
		Assert.NotNull(At("BTN_SOUND_OFF"));
		Run("click 778 452", "wait 0.1");
		Assert.False(MySound.SharedInstance.soundON);
		Assert.True(MySound.SharedInstance.music.mute);
		Assert.NotNull(At("BTN_SOUND_ON"));
		// With sound off a button's click plays nothing.
		Run("click 778 282", "click 90 587");
		Assert.Equal(0, Said("plays CLICK"));
		Run("click 778 452");
		Assert.True(MySound.SharedInstance.soundON);
		Assert.False(MySound.SharedInstance.music.mute);
	}

	[Fact]
	public void LeaderboardButtonAsksTheService()
	{
		Run("wait 1", "click 916 44");
		Assert.Equal(1, Said("Social: the leaderboard was asked for"));
	}

	[Fact]
	public void PlayLoadsTheLevelThroughTheFirstHelp()
	{
		Run("wait 1", "click 778 185");
		Assert.Equal(GAME_STATE.LOADING, State);
		// Application.LoadLevel only takes effect at the end of the click's frame, so the level is
		// already named once the click's two frames are over.
		Assert.Equal("InGame", Application.loadedLevelName);
		Run("wait 0.1");
		Assert.NotNull(At("\"Loading...\""));
		Run("wait 1");
		Assert.Equal(GAME_STATE.FIRSTHELP, State);
		Run("wait 1");
		// The car's distance stays at 0 during the first help, whatever time passes.
		Assert.Equal(0, PlayerScript.Instance.distanceCovered);
		Run("click 480 545", "wait 0.3");
		Assert.Equal(GAME_STATE.INGAME, State);
		Assert.Equal(0, PlayerScript.Instance.distanceCovered);
		Run("wait 0.3");
		Assert.True(PlayerScript.Instance.distanceCovered > 0);

		Run("click 52 64", "click 594 285", "wait 1.1", "click 778 185", "wait 1.1");
		Assert.Equal(GAME_STATE.INGAME, State);
		// The next launch keeps what was saved: no first help again.
		Play.Boot();
		// Boot calls Host.Reset, which keeps PlayerPrefs, so the first help is skipped after the
		// relaunch too.
		Run("wait 1", "click 778 185", "wait 1.1");
		Assert.Equal(GAME_STATE.INGAME, State);
	}

	[Fact]
	public void PlayScreenCountsDownAndLevelsUpEvery250Metres()
	{
		StartLevel();
		Assert.NotNull(At("\"Time Left : 60\""));
		Assert.NotNull(At("\"Coins : 0\""));
		Assert.NotNull(At("\" : 0\""));
		Assert.NotNull(At("\"Cover 250M For Next Level\""));
		Run("wait 4");
		Assert.Null(At("\"Cover 250M For Next Level\""));
		Assert.NotNull(At("\"Time Left : 56\""));
		Assert.NotNull(At("\"Distance : " + PlayerScript.Instance.distanceCovered + "\""));
		// At a speed of 20 and a levelDistance of 250, each level takes 250 / 20 = 12.5 s of
		// unpaused driving, so 4 + 9 s plus StartLevel's time passes the first 250.
		Run("wait 9");
		Assert.True(PlayerScript.Instance.distanceCovered >= 250);
		Assert.NotNull(At("\"Level Up\""));
		Assert.NotNull(At("\"Cover 250M For Next Level\""));
		Run("wait 5");
		Assert.Null(At("\"Level Up\""));
		// The next level-up comes at 500, another 12.5 s after the first.
		Run("wait 8");
		Assert.NotNull(At("\"Level Up\""));
	}

	[Fact]
	public void FiftyCoinsAddFiveSecondsAndACrashTakesOne()
	{
		StartLevel();
		Run("hit Coin");
		Assert.NotNull(At("\"Coins : 1\""));
		Assert.NotNull(At("\" : 1\""));
		for (int coin = 2; coin < 50; coin++)
			Run("hit Coin");
		int before = GameManager.SharedInstance.TimeLeft;
		Run("hit Coin");
		// On the 50th coin, collectablecount reaches coinsForBonus, resets to 0 (hence the " : 0"
		// label) and adds coinBonus, 5 s.
		Assert.Equal(before + 5, GameManager.SharedInstance.TimeLeft);
		Assert.NotNull(At("\"Coins : 50\""));
		Assert.NotNull(At("\" : 0\""));
		Run("hit Obstacle");
		Assert.Equal(before + 4, GameManager.SharedInstance.TimeLeft);
	}

	[Fact]
	public void RunningOutOfTimeLosesOnceAndPlaysAgainOrGoesHome()
	{
		StartLevel();
		Run("hit Coin");
		for (int crash = 0; crash < 60; crash++)
			Run("hit Obstacle");
		// The 60 crashes at crashPenalty 1 s each push timeLeft below zero; Math.Max in
		// InGameUpdate keeps the shown value at 0.
		Assert.Equal(0, GameManager.SharedInstance.TimeLeft);
		// A second GUI pass in the same frame must not end the game twice.
		InGameController.SharedInstance.InGameUpdate();
		Run("wait 1.1");
		Assert.Equal(GAME_STATE.GAMEDECISION, State);
		Assert.Equal(GAME_STATE.INGAME, GameStates.previousState);
		Assert.NotNull(At("TEXT_STRIP"));
		// The timeUp flag lets gamedes run only once, even with the extra InGameUpdate call.
		Assert.Equal(1, Said("plays LOSE"));

		Run("click 599 323");
		// The coin hit before the crashes made coin_count 1, so 0 here shows that play-again reset
		// it.
		Assert.Equal(0, PlayerScript.Instance.coin_count);
		Assert.Equal(0, PlayerScript.Instance.distanceCovered);
		Run("wait 1.1");
		Assert.Equal(GAME_STATE.INGAME, State);
		Assert.NotNull(At("\"Time Left : 60\""));

		// Without coins timeLeft never goes above 60, so 61 one-second crashes are sure to reach
		// 0.
		for (int crash = 0; crash < 61; crash++)
			Run("hit Obstacle");
		Run("wait 1.1", "click 636 397", "wait 1.1");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
		Assert.Equal(2, Said("plays LOSE"));
	}

	[Fact]
	public void PauseHoldsTheGameUntilResumedRestartedOrLeft()
	{
		StartLevel();
		Run("click 52 64");
		Assert.Equal(GAME_STATE.PAUSEMENU, State);
		int distance = PlayerScript.Instance.distanceCovered;
		Run("wait 2");
		// PlayerScript.Update returns early while isGamePause is set, so the distance holds.
		Assert.Equal(distance, PlayerScript.Instance.distanceCovered);
		Run("click 594 426");
		Assert.Equal(GAME_STATE.INGAME, State);
		Assert.NotNull(At("\"Time Left : 60\""));
		Run("wait 0.5");
		Assert.True(PlayerScript.Instance.distanceCovered > distance);

		Run("back");
		Assert.Equal(GAME_STATE.PAUSEMENU, State);
		Run("back");
		Assert.Equal(GAME_STATE.INGAME, State);

		Run("hit Coin", "click 52 64", "click 594 355");
		Assert.Equal(0, PlayerScript.Instance.coin_count);
		Run("wait 1.1");
		Assert.Equal(GAME_STATE.INGAME, State);

		Run("click 52 64", "click 594 285", "wait 1.1");
		Assert.Equal(GAME_STATE.MAIN_MENU, State);
	}
}
