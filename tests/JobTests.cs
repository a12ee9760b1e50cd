/*
 * Each test drives the game only through Host.Command strings (click, wait, key, hold, release,
 * tilt) and then reads back UI text, PlayerPrefs, scene objects and exact lines written to
 * Console. The constructor clears the static state the game shares (PlayerPrefs, Input,
 * Application.isPlaying) and points Console at a fresh writer before Host.Start, so every test
 * begins with a new player on the menu. Parallel runs are disabled for the assembly because all of
 * that state, Console.SetOut included, is process-wide. Race and Crash are the shared setups for
 * tests that need a running or ended race.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of the example host's levels, driven by its own commands; then the rules the jobs rest on.
public class JobTests {
	/// <summary>
	/// Holds all Console output of one test; Count splits it by line and matches whole lines, so
	/// "sound: purchase" counts only that exact line.
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// Host.Start comes last so it reads the cleared prefs and input;
	/// MobileTiltOrButtonsSteerAndPadsDrive calls Host.Start(true) again on top of this.
	/// </summary>
	public JobTests() {
		PlayerPrefs.DeleteAll();
		Input.values.Clear();
		Input.acceleration = default;
		Application.isPlaying = true;
		Console.SetOut(output);
		Host.Start(false);
	}

	static void Do(params string[] commands) {
		foreach (string command in commands) Host.Command(command);
	}

	/// <summary>
	/// A missing object makes GameObject.Find return null, so the lookup then throws
	/// NullReferenceException rather than returning empty text.
	/// </summary>
	static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
	static int Speed => int.Parse(Text("speed"));
	static float Money => PlayerPrefs.GetFloat("money");
	static Transform Car => GameObject.FindWithTag("Player").transform;
	/// <summary>
	/// The x scale of "kilit" reads 0.7 while the shown car is locked and 0 once it is bought.
	/// </summary>
	static float Lock => GameObject.Find("kilit").GetComponent<RectTransform>().localScale.x;
	static bool Flag(string name, string flag) => GameObject.Find(name).GetComponent<Animator>().bools[flag];
	int Count(string line) => output.ToString().Split(Environment.NewLine).Count(l => l == line);

	static Transform Traffic(float x, float z) {
		// Clones the first entry of the player's cars array at a chosen spot, so a test can place
		// traffic by hand.
		return UnityEngine.Object.Instantiate(Car.GetComponent<playerControl>().cars[0], new Vector3(x, 0, z), Quaternion.identity);
	}

	// Starts a race and steers out of the middle lane, where the traffic drives.
	static void Race() {
		// The 4 s wait covers the countdown (4, 3, 2, 1); two seconds of full left steer then
		// leave the car between x -3 and -1.
		Do("click play", "wait 4", "key Horizontal -1", "wait 2", "key Horizontal 0");
	}

	static void Crash() {
		Do("click play", "wait 4", "key Vertical 1");
		// Full throttle in the middle lane until playerControl.crash, for at most 900 steps of 0.1
		// s, then 4 s for the results.
		for (int i = 0; i < 900 && !playerControl.crash; i++) Do("wait 0.1");
		Do("key Vertical 0", "wait 4");
	}

	[Fact]
	public void NewPlayerHasMoneyAndPlayLoadsTheGame() {
		Assert.Equal("5000$", Text("money"));
		Do("click play", "wait 0.1");
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void GalleryWrapsBothWaysAndTheShownPurchasedCarRaces() {
		Do("click previous", "wait 0.1");
		// Previous from the first car wraps to Car3, and next from there returns to Car1.
		Assert.Equal(new[] { "Car3" }, GameObject.FindGameObjectsWithTag("car").Select(c => c.name));
		Do("click next", "wait 0.1");
		Assert.Equal(new[] { "Car1" }, GameObject.FindGameObjectsWithTag("car").Select(c => c.name));
		Do("click previous", "wait 0.1", "click play", "wait 0.1");
		Assert.Equal(new[] { "Car1" }, GameObject.FindGameObjectsWithTag("Player").Select(c => c.name));
	}

	[Fact]
	public void BuyingTakesThePriceAndUnlocksOrRefusesShortOfMoney() {
		Do("click next", "wait 0.1");
		// Worked case: 5000 less the 2500 price leaves 2500 by 0.9 s, yet the purchase sound and
		// the unlock only show after 1.1 s. Car3 then costs more than the 2500 left, so it gets
		// the noMoney sound and stays locked, and play still races Car2.
		Assert.Equal(0.7f, Lock);
		Assert.Equal("2500", Text("price"));
		Do("click buy", "wait 0.9");
		Assert.Equal(2500, Money);
		Assert.Equal(0, Count("sound: purchase"));
		Do("wait 0.2");
		Assert.Equal(1, Count("sound: purchase"));
		Assert.Equal(0, Lock);
		Do("click next", "wait 0.1", "click buy", "wait 1.1");
		Assert.Equal(2500, Money);
		Assert.Equal(0.7f, Lock);
		Assert.Equal(1, Count("sound: noMoney"));
		Do("click play", "wait 0.1");
		Assert.Equal("Car2", Car.name);
	}

	[Fact]
	public void EditModeWritesTheInspectorValues() {
		// With isPlaying false, one frame writes the inspector values, here 150 and 0.3 for Car1.
		Application.isPlaying = false;
		Do("wait 0.1");
		Assert.Equal(150, PlayerPrefs.GetFloat("Car1MaxSpeed"));
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("Car1Handling"));
	}

	[Fact]
	public void UpgradesRaiseTheLevelsTheGameDrivesWith() {
		// The three upgrades cost 1500 together (5000 to 3500) and raise the levels from 50, 25,
		// 20 to 53, 26, 21; top speed after 12 s then reads 105 instead of 100.
		Do("click upgradeSpeed", "click upgradeHandling", "click upgradeBrake", "wait 0.1");
		Assert.Equal(3500, Money);
		Assert.Equal(new[] { "53", "26", "21" }, new[] { "speedLevel", "handlingLevel", "brakeLevel" }.Select(Text));
		Race();
		Do("key Vertical 1", "wait 12");
		Assert.Equal("105", Text("speed"));
	}

	[Fact]
	public void UpgradesDoNothingForALockedCarOrShortOfMoney() {
		string[] upgrades = { "click upgradeSpeed", "click upgradeHandling", "click upgradeBrake", "wait 0.1" };
		Do("click next", "wait 0.1");
		Do(upgrades);
		Assert.Equal(5000, Money);
		Do("click previous", "wait 0.1");
		// 499 is below the cost of each upgrade, so money and the levels stay as they were.
		PlayerPrefs.SetFloat("money", 499);
		Do(upgrades);
		Assert.Equal(499, Money);
		Assert.Equal(new[] { "50", "25", "20" }, new[] { "speedLevel", "handlingLevel", "brakeLevel" }.Select(Text));
	}

	[Fact]
	public void FreeCashShowsAnAdPaysAndWaits15Seconds() {
		// Worked case: the first click pays 12250 (17250); the second click, and the third at 14.9
		// s, pay nothing and show no second ad; at 15.1 s it pays again, reaching 29500.
		Do("click freeCash", "click freeCash", "wait 14.9", "click freeCash");
		Assert.Equal(17250, Money);
		Assert.Equal(1, Count("Heyzap interstitial: default"));
		Do("wait 0.2", "click freeCash");
		Assert.Equal(29500, Money);
	}

	[Fact]
	public void OptionsFadeAndTogglesSetTheControl() {
		// The "in" flag follows opening and closing; the buttons toggle stores use 1 and the tilt
		// toggle stores 0.
		Do("click optionsOpen", "click buttons", "wait 0.1");
		Assert.True(Flag("options", "in"));
		Assert.Equal(1, PlayerPrefs.GetInt("use"));
		Do("click tilt", "click optionsClose", "wait 0.1");
		Assert.False(Flag("options", "in"));
		Assert.Equal(0, PlayerPrefs.GetInt("use"));
	}

	[Fact]
	public void AdMobInterstitialOnEachLevel() {
		// One AdMob interstitial within a second of the menu, and another after Game loads.
		Do("wait 1");
		Assert.Equal(1, Count("AdMob interstitial"));
		Do("click play", "wait 1.1");
		Assert.Equal(2, Count("AdMob interstitial"));
	}

	[Fact]
	public void CountdownWhileTheCarCreeps() {
		Do("click play", "wait 0.03");
		var shown = new System.Collections.Generic.List<string> { Text("tm") };
		// Samples tm every 0.03 s until it empties or 200 samples pass; during the countdown the
		// car creeps to z 3.5 to 4.5.
		while (shown.Count < 200 && shown.Last() != "") {
			Do("wait 0.03");
			shown.Add(Text("tm"));
		}
		Assert.Equal(new[] { "4", "3", "2", "1" }, shown.Distinct().Take(4));
		Assert.InRange(Car.position.z, 3.5f, 4.5f);
	}

	[Fact]
	public void KeyboardAcceleratesBrakesCoastsAndSteersWithinTheEdges() {
		Race();
		Assert.InRange(Car.position.x, -3, -1);
		// Speed tops out at 100, distance is z/1000 with two decimals, and the score gains about
		// 10 a second at that speed.
		Do("key Vertical 1", "wait 12");
		Assert.Equal("100", Text("speed"));
		Assert.Equal((Car.position.z / 1000).ToString("0.00"), Text("distance"));
		int score = int.Parse(Text("score"));
		Do("wait 1");
		Assert.InRange(int.Parse(Text("score")) - score, 9, 11);
		// Braking plays one brake sound, brings up "tekeriz" and lights the brake lights above
		// intensity 1; coasting afterwards settles at 17 to 18, where the score no longer rises.
		Do("key Vertical 0", "key Jump 1", "wait 0.1");
		Assert.Equal(1, Count("sound: brake"));
		Assert.NotNull(GameObject.Find("tekeriz"));
		Assert.True(GameObject.Find("leftBrakeLight").GetComponent<Light>().intensity > 1);
		Do("wait 2");
		Assert.InRange(Speed, 0, 16);
		Do("key Jump 0", "wait 1");
		Assert.InRange(Speed, 17, 18);
		score = int.Parse(Text("score"));
		Do("wait 1");
		Assert.Equal(score, int.Parse(Text("score")));
		Do("key Vertical 1", "key Horizontal 1", "wait 6");
		// Full right steer stops at the edge, x 6 to 6.1, with speed held at 17 or below.
		Assert.InRange(Car.position.x, 6, 6.1f);
		Assert.InRange(Speed, 0, 17);
	}

	[Fact]
	public void MobileTiltOrButtonsSteerAndPadsDrive() {
		Host.Start(true);
		// One second of tilt -1 moves the car left of -1, and tilt mode has no "left" button; the
		// pads give 40 to 46 after 3 s and at most 20 after 1 s of brake.
		Do("click play", "wait 4", "tilt -1", "wait 1", "tilt 0");
		Assert.True(Car.position.x < -1);
		Assert.Null(GameObject.Find("left"));
		Do("hold accelator", "wait 3");
		Assert.InRange(Speed, 40, 46);
		Do("release accelator", "hold brake", "wait 1");
		Assert.InRange(Speed, 0, 20);
		// Switching to buttons through the menu shows the "right" button, which moves the car to x
		// 0.3 to 1.
		Do("click menu", "wait 0.1", "click buttons", "wait 0.1", "click play", "wait 4.1", "hold right", "wait 1");
		Assert.InRange(Car.position.x, 0.3f, 1);
	}

	[Fact]
	public void SpawnMarksAddRoadsWithTrafficAndDespawnMarksRemoveThem() {
		Race();
		Do("key Vertical 1");
		while (Car.position.z < 310) Do("wait 0.1");
		// Once the car passes z 310, roads stand at z 200 and 400 with at least two traffic
		// objects.
		Assert.Equal(new float[] { 200, 400 }, Engine.objects.Where(g => g.name == "road").Select(g => g.transform.position.z));
		Assert.True(Engine.objects.Count(g => g.name == "traffic") >= 2);
	}

	[Fact]
	public void TrafficWaitsBehindPushesOnAndGoesWhenLeftBehind() {
		Do("click play", "wait 4");
		Transform front = Traffic(3, 60), back = Traffic(3, 57), alone = Traffic(-3, 60), behind = Traffic(-3, Car.position.z - 25);
		Do("wait 0.1");
		// The car 3 m behind another in its lane waits at 57, while the one ahead pulls past the
		// free lane's car.
		Assert.Equal(57, back.position.z);
		Assert.True(front.position.z > alone.position.z);
		Do("wait 9.8");
		// Unity's bool conversion of an Object is false once destroyed: the car 25 m behind goes
		// between 9.9 and 10.1 s.
		Assert.True(behind);
		Do("wait 0.2");
		Assert.False(behind);
	}

	[Fact]
	public void PassingAlongsideCountsOnceWithTheEffectOnTheCar() {
		Race();
		Traffic(Car.position.x + 1.5f, Car.position.z);
		Do("wait 0.5");
		GameObject effect = Assert.Single(Engine.objects, g => g.name == "closeEffect");
		Assert.Equal(Car, effect.transform.parent);
		// A car 1.5 to the side gives one closeEffect parented to the player and a bonus label at
		// x plus 2.15.
		Assert.Equal(Car.position.x + 2.15f, GameObject.Find("bonus").transform.position.x, 3);
	}

	[Fact]
	public void CrashShowsTheResultsAndPaysOnce() {
		Crash();
		// The money gain equals Total with its $ trimmed; the new best is stored and labelled, and
		// after 3 s more the money has not changed, so it is paid once.
		int total = int.Parse(Text("Total").TrimEnd('$'));
		Assert.Equal(Text("distance"), Text("TotalDistance"));
		Assert.Equal(5000 + total, Money);
		Assert.Equal("BEST SCORE", Text("BestScore"));
		Assert.Equal(playerControl.score, PlayerPrefs.GetFloat("score"));
		Assert.Equal(Text("score"), Text("PanelScore"));
		Assert.Equal(1, Count("Heyzap interstitial: default"));
		Assert.Null(GameObject.Find("accelator"));
		Do("wait 3");
		Assert.Equal(5000 + total, Money);
	}

	[Fact]
	public void AScoreBelowTheBestIsNotSaved() {
		// A stored best of 1e6 stays, and the label is left empty.
		PlayerPrefs.SetFloat("score", 1e6f);
		Crash();
		Assert.Equal("", Text("BestScore"));
		Assert.Equal(1e6f, PlayerPrefs.GetFloat("score"));
	}

	[Fact]
	public void PauseStopsTheRaceAndResumesAfterACountdown() {
		Do("click play", "wait 4", "key Vertical 1", "wait 1", "click pause", "wait 0.1");
		Assert.True(Flag("pausePanel", "isPause"));
		float car = Car.position.z, traffic = GameObject.FindWithTag("car").transform.position.z;
		Do("wait 1");
		// While paused neither the car nor traffic moves; unpausing restarts the countdown at 3,
		// and restart puts the car near z 0.
		Assert.Equal(car, Car.position.z);
		Assert.Equal(traffic, GameObject.FindWithTag("car").transform.position.z);
		Do("click pause", "wait 0.1");
		Assert.False(Flag("pausePanel", "isPause"));
		Assert.Equal("3", Text("tm"));
		Do("click restart", "wait 0.1");
		Assert.InRange(Car.position.z, 0, 0.5f);
		Do("click menu", "wait 0.1");
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}
}
