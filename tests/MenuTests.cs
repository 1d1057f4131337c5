using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test runs the menu scene through the example's own start, and quits it as the program does.
// The stand-ins keep their state in statics, so the tests stay in this one class and run one at a time.
public class MenuTests : IDisposable {
	readonly StringWriter console = new StringWriter();

	static MenuTests() {
		// Runs before any test touches PlayerPrefs: the stub reads the file once, on its first
		// lookup, and each SetInt rewrites the whole file from that cache, so this Highscore line
		// survives later writes.
		File.WriteAllText("PlayerPrefs.txt", "Highscore=12.9\n");
	}
	public MenuTests() {
		Console.SetOut(console);
	}
	public void Dispose() {
		// OnDestroy resets the connection state, and the singletons are marked destroyed, so
		// Singletone builds new ones, with an empty leaderboard, for the next test.
		Program.Quit();
	}

	[Fact]
	public void MenuStartShowsTheStoredBestScoreAndTheLoginPromptUntilConnected() {
		PlayerPrefs.SetInt("BestScore", 40);
		string start = Program.Load("unit");
		// Each active name follows a space and is followed by a space or " |", so a padded name
		// matches only that whole object.
		Assert.Contains(" LoginPlease ", start);
		Assert.DoesNotContain(" MainMenu ", start);
		Assert.Contains("| BestScore: 40 |", start);
		string frame = Program.Click("ShowLeaderBoards");
		Assert.Contains(" MainMenu ", frame);
		Assert.DoesNotContain(" LoginPlease ", frame);
		Assert.Contains("Leaderboard leaderboard_easy: 40", console.ToString());
	}

	[Fact]
	public void MenuButtonsSwitchThePanels() {
		Program.Load("unit");
		Program.Click("GooglePlayService");
		string gamePlay = Program.Click("");
		Assert.Contains(" GamePlay ", gamePlay);
		Assert.DoesNotContain(" MainMenu ", gamePlay);
		string closed = Program.Click("GooglePlayServiceClose");
		Assert.Contains(" MainMenu ", closed);
		Assert.DoesNotContain(" GamePlay ", closed);
		Assert.Contains(" GamePlay ", Program.Click("LoginPleaseBtn"));
		string boats = Program.Click("StartMenu");
		Assert.Contains(" BoatSelection ", boats);
		Assert.DoesNotContain(" MainMenu ", boats);
		Assert.DoesNotContain(" GUIStart ", boats);
	}

	[Fact]
	public void StoreLinkAndLevelStart() {
		Program.Load("unit");
		Program.Click("OpenGooglePlay");
		Assert.Contains("OpenURL market://search?q=DralaVo", console.ToString());
		// LoadLevel empties the scene, so the line holds only the new level name, its colon and
		// the labels.
		Assert.StartsWith("Desert Scene Landscape HD: |", Program.Click("LeveMenu"));
		Assert.Contains("GameMode=1", File.ReadAllText("PlayerPrefs.txt"));
	}

	[Fact]
	public void SignOutAndInSwitchTheButtons() {
		Program.Load("unit");
		Program.Click("");
		string signedOut = Program.Click("LogoutButton");
		Assert.Contains(" LoginBtn ", signedOut);
		Assert.DoesNotContain(" LogOUTbTN ", signedOut);
		Assert.EndsWith("| Player: Player disconnected", signedOut);
		string signedIn = Program.Click("LoginButton");
		Assert.Contains(" LogOUTbTN ", signedIn);
		Assert.DoesNotContain(" LoginBtn ", signedIn);
		Assert.EndsWith("| Player: " + Environment.UserName, signedIn);
	}

	[Fact]
	public void HighscoreGoesToTheLeaderboardOnStartAndOnShowLeaderBoards() {
		PlayerPrefs.SetInt("BestScore", 0);
		Program.Load("unit");
		PlayServiceExample.instance.BestScore = 3;
		Program.Click("ShowLeaderBoards");
		// Highscore 12.9 shows as 12, and the line end rules out a longer number; the later 20
		// replaces it because the board keeps the higher score.
		Assert.Contains("Leaderboard leaderboard_easy: 12" + Environment.NewLine, console.ToString());
		PlayServiceExample.instance.BestScore = 20;
		Program.Click("ShowLeaderBoards");
		Assert.Contains("Leaderboard leaderboard_easy: 20", console.ToString());
	}

	[Fact]
	public void MissionsZeroToFourteenUnlockAchievements() {
		Program.Load("unit");
		Program.Click("MissionAchivement 0");
		Program.Click("MissionAchivement 14");
		Program.Click("MissionAchivement 15");
		Program.Click("MissionAchivement -1");
		Program.Click("ShowAchivement");
		// Missions 15 and -1 add nothing, so only the ids from 0 and 14 remain, in the order they
		// were reported.
		Assert.Contains("Achievements: one, fifteen" + Environment.NewLine, console.ToString());
	}

	[Fact]
	public void AdsLoadForTheirUnitIdAndShow() {
		Program.Load("first");
		Assert.Contains("Interstitial ad first", console.ToString());
		// Made after Load, so it missed the Awake that Load sends, and gets it by hand below.
		AndroidAdMobBannerInterstitial second = new GameObject("Ads").AddComponent<AndroidAdMobBannerInterstitial>();
		second.InterstitialUnityId = "second";
		Assert.Equal("Menu_Ads", second.sceneBannerId);
		second.gameObject.SendMessage("Awake", null);
		Program.Click("ShowBanner");
		Assert.Contains("Interstitial ad second", console.ToString());
	}
}
