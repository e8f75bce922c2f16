/*
 * xUnit tests that load the gameplay scene through Program.Load, drive it with Program.Play's
 * typed actions and check Program.Status's text, PlayerPrefs and the console log. The stub engine
 * keeps the scene, prefs, time and the scripts' statics in process-wide fields, so parallel runs
 * are turned off. Each test sets the prefs it relies on before loading, and prefs it does not set
 * may carry over from an earlier test.
 */
using System;
using System.IO;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the gameplay scene as the example loads it, with the player's typed actions.
public class GameTests {

	/// <summary>
	/// xUnit makes a new instance per test, so the constructor points Console at a fresh writer and
	/// log holds only this test's output.
	/// </summary>
	StringWriter log = new StringWriter ();

	public GameTests () {
		Console.SetOut (log);
	}

	static GamePlay Game { get { return (GamePlay) UnityEngine.Object.FindObjectOfType (typeof (GamePlay)); } }
	static GameObject Spot { get { return GameObject.Find ("Parking(Clone)"); } }

	static void Play (params string[] lines) {
		foreach (string line in lines) Program.Play (line);
	}

	static void Shows (string part) {
		Assert.Contains (part, Program.Status ());
	}

	// A level past its countdown; level 2 has no tutorial and a coin target of 15.
	static GamePlay Start (int level = 2, int coins = 0, int unlocked = 0) {
		PlayerPrefs.SetInt ("Coin", coins);
		PlayerPrefs.SetInt ("UIcheck", 0);
		PlayerPrefs.SetInt ("Car1Level", unlocked);
		Program.Load (1, level);
		// "wait 4" is 80 frames of 0.05 s, enough to pass the countdown.
		Play ("wait 4");
		return Game;
	}

	[Fact]
	public void StartPlacesTheCarAndSpotThenShowsTheHud () {
		PlayerPrefs.SetInt ("Coin", 7);
		Program.Load (2, 3);
		// At 1.6 s the start message on panel 6 shows and no spot exists yet.
		Play ("wait 1.6");
		Shows ("[panels 6 | COLLECT 20 COIN FOR COMLPLETE TASK StartSprite0 |");
		Assert.Null (Spot);
		Play ("wait 2.4");
		Shows ("[panels 5 9 | Distance_mesh LEVEL : 3 | parking_txt COIN TARGET : 20 / 0 | coin_txt 7 | P_txt Life : 100 |");
		// 14 matches the bearing from the car at (10, 0, 0) to the spot at (20, 0, 40): atan2(10,
		// 40) ≈ 14.04 degrees.
		Shows ("life bar 100 | car (10.0, 0.0, 0.0) | arrow 14 | spot (20.0, 0.0, 40.0)]");
		Assert.True (Game.PlayerVehicle.GetComponent<CarController> ().enabled && Game.PlayerVehicle.GetComponent<CarAudio> ().enabled && Game.PlayerVehicle.GetComponent<CarUserControl> ().enabled);
		Assert.Equal ("Car2(Clone)", Game.PlayerVehicle.name);
		Assert.NotNull (GameObject.Find ("Props1(Clone)"));
		Assert.Contains ("AD: interstitial requested", log.ToString ());
		Assert.True (Game.GetComponent<AudioSource> ().enabled);
	}

	[Fact]
	public void ArrowTurnsToTheSpotAsTheCarMoves () {
		Start ();
		Play ("coin");
		Vector3 arrow = Game.arrow.transform.position, spot = Spot.transform.position;
		Assert.Equal (Math.Atan2 (spot.x - arrow.x, spot.z - arrow.z) * 180 / Math.PI, Game.arrow.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void CoinIsCountedAndRemoved () {
		Start ();
		GameObject coin = GameObject.FindGameObjectsWithTag ("coin") [0];
		Play ("coin");
		Assert.False (coin.GetComponent<SphereCollider> ().enabled);
		// Level 2's target is 15; one coin counts both in the HUD and in the saved "Coin".
		Shows ("COIN TARGET : 15 / 1 | coin_txt 1 |");
		Assert.Equal (1, PlayerPrefs.GetInt ("Coin"));
		Assert.Equal (Game.MainCanvas.transform, GameObject.Find ("CoinEffect(Clone)").transform.parent);
		// After 2 s (40 frames) the collected coin has lost its parent and 49 coin triggers
		// remain.
		Play ("wait 2");
		Assert.True (!coin.transform.parent);
		Assert.Equal (49, GameObject.FindGameObjectsWithTag ("coin").Length);
	}

	[Fact]
	public void ResetGoesToTheCheckpointOrTheStart () {
		Start ();
		// Before any checkpoint, reset returns the car to (20, 0, 0) on this level; after one it
		// goes to the checkpoint at (25, 0, 45) with its velocity zeroed.
		Play ("coin", "tap resetPostion");
		Shows ("car (20.0, 0.0, 0.0)");
		Play ("checkpoint", "coin");
		Game.PlayerVehicle.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 9);
		Play ("tap resetPostion");
		Shows ("car (25.0, 0.0, 45.0)");
		Assert.Equal (0, Game.PlayerVehicle.GetComponent<Rigidbody> ().velocity.magnitude);
	}

	[Fact]
	public void CheckpointInTheCarsFirstSecondDoesNotCount () {
		Program.Load (1, 2);
		// A checkpoint reached at 0.5 s, inside the car's first second, is not kept.
		Play ("wait 0.5", "checkpoint", "tap resetPostion");
		Shows ("car (20.0, 0.0, 0.0)");
	}

	[Fact]
	public void CrashTakesLifeOnlyWhenFasterThanFiveAndNotWithRoad () {
		Start ();
		// Only the untagged hit at 12 costs life, 12 points, 100 to 88; 5 is not above five, and
		// the road, bus and jumper tags cost nothing. A hit of 100 then ends on panel 1.
		Play ("hit 12", "hit 5", "hit 30 road", "hit 30 bus", "hit 30 jumper");
		Shows ("P_txt Life : 88 |");
		Shows ("life bar 88 |");
		Play ("hit 100");
		Shows ("[panels 1 |");
	}

	[Fact]
	public void MoreLifeForHundredCoins () {
		Start (coins: 230);
		// With 230 coins the fatal hit offers more life on panel 11, which Escape does not leave;
		// buying spends 100, leaving 130, and sets life to 20.
		Play ("hit 100");
		Shows ("[panels 11 |");
		Play ("key escape");
		Shows ("[panels 11 |");
		Play ("tap getMoreLife");
		Shows ("[panels 5 9 | Distance_mesh LEVEL : 2 | parking_txt COIN TARGET : 15 / 0 | coin_txt 130 | P_txt Life : 20 |");
		// Cancelling the second offer fails the level on panel 1.
		Play ("hit 100", "tap cancelMoreLife");
		Shows ("[panels 1 |");
	}

	[Fact]
	public void NoMoreLifeWithoutHundredCoins () {
		Start (coins: 99);
		// With 99 coins the purchase fails the level instead.
		Play ("tap getMoreLife");
		Shows ("[panels 1 |");
	}

	[Fact]
	public void TimerCountsDownWhileTheGameRuns () {
		Start (1);
		float left = timer.timeLeft;
		Play ("wait 10");
		// 200 frames take 10 s off; while paused timeScale is 0, so scaled time and the timer
		// stand still.
		Assert.Equal (left - 10, timer.timeLeft, 2);
		Shows ("Timer " + (int) timer.timeLeft + " |");
		left = timer.timeLeft;
		Play ("tap Pause", "wait 10");
		Assert.Equal (left, timer.timeLeft);
		// Resumed, the time runs out within 40 s and panel 4 shows with the timer at 0.
		Play ("tap Resume", "wait 40");
		Shows ("[panels 4 |");
		Shows ("Timer 0 |");
	}

	[Fact]
	public void MoreTimeForHundredCoins () {
		Start (1, coins: 100);
		// At zero the offer on panel 12 freezes the game; buying with exactly 100 coins leaves 0
		// and shows Timer 19.
		Play ("wait 42");
		Shows ("[panels 12 |");
		Shows ("frozen");
		Play ("key escape", "wait 1");
		Shows ("[panels 12 |");
		Play ("tap getMoreTime");
		Shows ("[panels 5 9 | Distance_mesh LEVEL : 1 | parking_txt COIN TARGET : 10 / 0 | coin_txt 0 | P_txt Life : 100 | Timer 19 |");
		// Letting it run out again and cancelling ends on panel 4.
		Play ("wait 20", "tap cancelMoreTime");
		Shows ("[panels 4 |");
	}

	[Fact]
	public void ParkingWithTheTargetMetCompletesAndUnlocks () {
		Start (1);
		for (int i = 0; i < 10; i++) Play ("coin");
		// The second park is ignored because ParkingTrigger.parked is already set.
		Play ("park", "park");
		Shows ("[panels 0 |");
		// Ten coins meet level 1's target: panel 0, and "Car1Level" rises from 0 to 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("Car1Level"));
	}

	[Fact]
	public void ParkingShortOfTheTargetFails () {
		Start ();
		Play ("coin", "park");
		Shows ("[panels 1 |");
		Assert.Equal (0, PlayerPrefs.GetInt ("Car1Level"));
	}

	[Fact]
	public void OlderLevelUnlocksNothingAndLevelTwentyEndsOnPanelTwo () {
		// Finishing level 20 ends on panel 2 and leaves "Car1Level" at 19; finishing level 1 with
		// 3 already unlocked leaves 3.
		Start (20, unlocked: 19);
		for (int i = 0; i < 50; i++) Play ("coin");
		Play ("park");
		Shows ("[panels 2 |");
		Assert.Equal (19, PlayerPrefs.GetInt ("Car1Level"));
		Start (1, unlocked: 3);
		for (int i = 0; i < 10; i++) Play ("coin");
		Play ("park");
		Shows ("[panels 0 |");
		Assert.Equal (3, PlayerPrefs.GetInt ("Car1Level"));
	}

	[Fact]
	public void ScoreIsSavedAndCycled () {
		PlayerPrefs.SetInt ("TotalScore", 500);
		Start (1);
		for (int i = 0; i < 10; i++) Play ("coin");
		Play ("hit 10", "park");
		// The expected score as the test builds it from the whole seconds left; it is added to the
		// saved 500.
		int score = 1000 + 900 + (int) timer.timeLeft * 10;
		Assert.Equal (500 + score, PlayerPrefs.GetInt ("TotalScore"));
		Shows ("score_txt Score : " + score + " |");
		// score_txt then cycles each second through Time, Coin and Score.
		Play ("wait 1");
		Shows ("score_txt Time : " + (int) timer.timeLeft + " |");
		Play ("wait 1");
		Shows ("score_txt Coin : 10 |");
		Play ("wait 1");
		Shows ("score_txt Score : " + score + " |");
	}

	[Fact]
	public void PauseFreezesAndMutesUntilResume () {
		Start ();
		Play ("key escape");
		Shows ("[panels 3 |");
		// Escape pauses: panel 3, time frozen, sound muted and an interstitial asked for; a second
		// Escape resumes.
		Shows ("| frozen | muted]");
		Assert.Contains ("none shown", log.ToString ());
		Play ("key escape");
		Shows ("[panels 5 9 |");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Game.GetComponent<AudioSource> ().mute);
		Play ("tap Pause");
		// With panel 7 forced on after Pause, warning_cancel returns to the pause panel 3.
		Game.UI [7].SetActive (true);
		Play ("tap warning_cancel");
		Shows ("[panels 3 |");
	}

	[Fact]
	public void TutorialFollowsTheControlsUntilSixViews () {
		PlayerPrefs.SetInt ("Controller", 1);
		Start (1);
		// Controller 1 shows tutorial 0 on level 1, and hiding it saves "UIcheck" 1; Controller 0
		// shows tutorial 1.
		Shows ("[panels 5 9 10 | tutorial 0 |");
		Play ("tap hideTutorial");
		Shows ("[panels 5 9 |");
		Assert.Equal (1, PlayerPrefs.GetInt ("UIcheck"));
		PlayerPrefs.SetInt ("Controller", 0);
		Start (1);
		Shows ("[panels 5 9 10 | tutorial 1 |");
		// With "UIcheck" 6 the retried level shows no tutorial.
		PlayerPrefs.SetInt ("UIcheck", 6);
		Play ("tap Retry", "wait 4");
		Shows ("[panels 5 9 |");
	}

	[Fact]
	public void LeavingTheLevelLoadsTheNextOrAnotherScene () {
		Start ();
		// Next goes from level 2 to 3 and Retry stays on 3; Level and Menu load scenes with no
		// builder, so only the scene name shows.
		Play ("tap Next", "wait 4");
		Shows ("LEVEL : 3 |");
		Play ("tap Retry", "wait 4");
		Shows ("LEVEL : 3 |");
		Play ("tap Level");
		Assert.Equal ("[scene LevelSelection]", Program.Status ());
		Start ();
		Play ("tap Menu");
		Assert.Equal ("[scene MainMenu]", Program.Status ());
		Assert.Contains ("MainMenu is not part of this project", log.ToString ());
	}

	[Fact]
	public void HouseAdPicksAGameOnEachPauseAndOpensIt () {
		Start ();
		// An out-of-range ad number is set with AdLoaded true; after Escape and one frame, a
		// number from 0 to 7 is present.
		RandomAd.AdLoaded = true;
		RandomAd.AdNumber = 8;
		Play ("key escape", "wait 0.05");
		Assert.True (RandomAd.AdLoaded);
		Assert.InRange (RandomAd.AdNumber, 0, 7);
		RandomAd.AdNumber = 6;
		Play ("tap AD1");
		Assert.Contains ("Open https://play.google.com/store/apps/details?id=com.dordelix.planeparkingsimulator", log.ToString ());
	}

	[Fact]
	public void CountCoinLogsTheLevelsCoins () {
		Start ();
		// CountCoin logs the level's 50 coins on a line of its own.
		Assert.Contains (Environment.NewLine + "50" + Environment.NewLine, log.ToString ());
	}

	[Fact]
	public void DeleteRemovesAfterThreeSecondsOrAtOnce () {
		Start ();
		// The coin effect is still present at 2.9 s and gone 0.1 s later; deleteMe removes it at
		// once.
		Play ("coin", "wait 2.9");
		Assert.NotNull (GameObject.Find ("CoinEffect(Clone)"));
		Play ("wait 0.1");
		Assert.Null (GameObject.Find ("CoinEffect(Clone)"));
		Play ("coin");
		GameObject.Find ("CoinEffect(Clone)").GetComponent<delete> ().deleteMe ();
		Assert.Null (GameObject.Find ("CoinEffect(Clone)"));
	}

	[Fact]
	public void CheckPostionMovesTheSpotEveryFiveSeconds () {
		Start ();
		// After checkPostion the spot moves every 5 s, first to (10, 0, 0) and then to (20, 0, 0).
		Play ("tap checkPostion", "wait 5");
		Shows ("spot (10.0, 0.0, 0.0)]");
		Play ("wait 5");
		Shows ("spot (20.0, 0.0, 0.0)]");
	}
}
