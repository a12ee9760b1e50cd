// The example host: Unity's part for the scripts in src/ and no more. It builds the two levels in code, wired as
// their scenes would wire them, runs frames of 1/30 s, passes typed input and prints the screen. Art stays blank.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Host {
	/// <summary>
	/// One frame is 1/30 s. The wait command turns seconds into whole frames with it: "wait 1" runs
	/// round(1 / (1/30)) = 30 frames, and "wait 0.01" rounds 0.3 down to no frames at all.
	/// </summary>
	const float frame = 1 / 30f;
	static bool mobile;

	static void Main(string[] args) {
		// Any argument equal to mobile makes Game set mobileControl on every player car. Without
		// it they are built with mobileControl false.
		Start(args.Contains("mobile"));
		// Each line of standard input is one command, and they are read until input ends.
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start(bool mobileBuild) {
		mobile = mobileBuild;
		Engine.AddLevel(0, "mainMenu", MainMenu);
		Engine.AddLevel(1, "Game", Game);
		// LoadLevel only records the index. The Frame below builds the menu and gives its scripts
		// their Awake, Start and first Update, so the screen has content before the first command.
		Application.LoadLevel(0);
		Engine.Frame(frame);
	}

	public static void Command(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		// Any command with a second word looks up a target, but only among objects active in the
		// hierarchy. Hidden panels and their children therefore cannot be clicked.
		GameObject target = word.Length > 1 ? GameObject.Find(word[1]) : null;
		// click, hold and release need that target. With none found they report it and return, so
		// the cases below never receive null.
		if (word[0] is "click" or "hold" or "release" && !target) {
			Console.WriteLine("not on screen: " + word[1]);
			return;
		}
		switch (word[0]) {
			case "wait":
				for (int i = (int)Math.Round(Number(word[1]) / frame); i > 0; i--) Engine.Frame(frame);
				break;
			case "click":
				Click(target);
				break;
			case "hold":
			case "release":
				// The pad stays in Press across any number of frames until a matching release.
				target.GetComponent<EasyButton>().buttonState = word[0] == "hold" ? EasyButton.ButtonState.Press : EasyButton.ButtonState.None;
				break;
			case "key":
				// key sets a named input value, e.g. "key X 0.5" makes GetAxis("X") return 0.5 and
				// GetButton("X") return true because it is nonzero.
				Input.values[word[1]] = Number(word[2]);
				break;
			case "tilt":
				// Only the x part of the acceleration is set; y and z read 0.
				Input.acceleration = new Vector3(Number(word[1]), 0, 0);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Toggles act as one group over the whole scene, inactive ones included: clicking one turns it
	/// on and every other toggle off. Anything else is treated as a button, and its listeners run
	/// in the order they were added.
	/// </summary>
	static void Click(GameObject target) {
		if (target.GetComponent<Toggle>()) {
			foreach (Toggle toggle in Engine.objects.Select(g => g.GetComponent<Toggle>()).Where(t => t != null)) toggle.isOn = toggle.gameObject == target;
		}
		else {
			target.GetComponent<Button>().onClick.Invoke();
		}
	}

	/// <summary>
	/// Prints the level name, then each active object's text, slider value and animator bools, in
	/// the order the level builder created the objects.
	/// </summary>
	static void Show() {
		Console.WriteLine(Application.loadedLevelName);
		foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy)) {
			if (g.GetComponent<Text>()) Console.WriteLine(g.name + ": " + g.GetComponent<Text>().text);
			if (g.GetComponent<Slider>()) Console.WriteLine(g.name + ": " + g.GetComponent<Slider>().value);
			if (g.GetComponent<Animator>()) foreach (var p in g.GetComponent<Animator>().bools) Console.WriteLine(g.name + ": " + p.Key + " " + p.Value);
		}
	}

	static void MainMenu() {
		LoadLevel loader = Add<LoadLevel>("loader");
		AddButton("play", () => loader.LoadScene(1));
		carNextGallery gallery = Add<carNextGallery>("gallery");
		// Three cars are priced 0, 2500 and 15000. Only the first starts purchased, so Car1 is
		// owned and the other two must be bought.
		float[] prices = { 0, 2500, 15000 };
		gallery.cars = new GameObject[prices.Length];
		for (int i = 0; i < prices.Length; i++) {
			gallery.cars[i] = Make("Car" + (i + 1), gallery.transform, default, "car");
			carProperties car = gallery.cars[i].AddComponent<carProperties>();
			car._price = prices[i];
			car._isPurhased = i == 0;
		}
		AddButton("next", () => gallery.change(1));
		AddButton("previous", () => gallery.change(-1));
		new GameObject("kilit", typeof(RectTransform));
		Label("price");
		Add<Button>("buy");
		purchaseCarSound sounds = Add<purchaseCarSound>("purchaseSound");
		sounds.gameObject.AddComponent<AudioSource>();
		sounds.sound = new AudioClip { name = "purchase" };
		sounds.noMoney = new AudioClip { name = "noMoney" };
		Label("money").gameObject.AddComponent<TotalMoney>();
		AccelarationGUI speed = Add<AccelarationGUI>("speed");
		Upgrade("Speed", speed, speed.UpGradeSpeed);
		handlingGUI handling = Add<handlingGUI>("handling");
		Upgrade("Handling", handling, handling.UpGradeSpeed);
		brakeGUI brake = Add<brakeGUI>("brake");
		Upgrade("Brake", brake, brake.UpGradeSpeed);
		AddButton("freeCash", Add<freeCash>("freeCashAd").ShowAd);
		optionsMenu options = Add<optionsMenu>("options");
		options.gameObject.AddComponent<Animator>();
		AddButton("optionsOpen", options.fadeIn);
		AddButton("optionsClose", options.fadeOut, options.transform);
		// Only tilt starts on, which matches the rule Click keeps of one toggle on at a time.
		Option("tilt", 0, options.transform).isOn = true;
		Option("buttons", 1, options.transform);
		Add<admobReklam>("admob");
	}

	/// <summary>
	/// Order matters here: the player cars are made last because they take references to the road,
	/// traffic, marker and text objects made before them.
	/// </summary>
	static void Game() {
		Add<activeCar>("activeCar");
		Make("camera", null, default, "MainCamera");
		// This first road stays in the scene. The second one below becomes the road template
		// handed to each player.
		Road();
		Transform road = Prefab(Road().gameObject);
		// Two traffic templates are made for players to copy, then one live traffic car is placed
		// at z 30.
		Transform[] traffic = { Prefab(Traffic().gameObject), Prefab(Traffic().gameObject) };
		Transform tireMark = Prefab(Make("tekeriz", null, default, "tekeriz"));
		Transform closeEffect = Prefab(Make("closeEffect"));
		Traffic().position = new Vector3(0, 0, 30);
		// The player fields below read this array by index: 0 and 1 are speed, 2 and 3 distance, 4
		// and 5 score.
		Text[] texts = new[] { "speed", "speedShadow", "distance", "distanceShadow", "score", "scoreShadow", "tm" }.Select(n => Label(n)).ToArray();
		GameObject panel = Make("ScorePanel");
		foreach (string name in new[] { "TotalDistance", "TotalDistanceMoney", "CloseOvertakes", "CloseOvertakesMoney", "KeepAbove100", "KeepAbove100Money", "Total", "BestScore" }) Label(name, panel.transform);
		Text count = Label("PanelScore", panel.transform);
		count.gameObject.AddComponent<scoreMenuScript>().ScoreText = count;
		// The score panel and its labels start hidden, so Find and show cannot reach them until
		// the panel is set active.
		panel.SetActive(false);
		GameObject buttons = Make("Btns");
		EasyButton[] pads = new[] { "accelator", "brake", "left", "right" }.Select(n => Add<EasyButton>(n, buttons.transform)).ToArray();
		pausePanel pause = Add<pausePanel>("pausePanel");
		pause.gameObject.AddComponent<Animator>();
		AddButton("pause", pause.pauseGame, pause.transform);
		AddButton("restart", pause.ReStartGame, pause.transform);
		AddButton("menu", pause.mainMenu, pause.transform);
		Label("bonus").gameObject.AddComponent<showBonus>();
		Add<admobReklam>("admob");
		// All three player cars are built the same way at the origin; only their names differ.
		foreach (string name in new[] { "Car1", "Car2", "Car3" }) {
			GameObject car = Box(name, null, default, new Vector3(1, 1, 2));
			car.tag = "Player";
			car.AddComponent<AudioSource>();
			playerControl player = car.AddComponent<playerControl>();
			player.mobileControl = mobile;
			player.yol = road;
			player.cars = traffic;
			player.tekeriz = tireMark;
			player.CloseEffect = closeEffect;
			player.speedDisplay = texts[0];
			player.speedDisplayShadow = texts[1];
			player.distanceDisplay = texts[2];
			player.distanceDisplayShadow = texts[3];
			player.ScoreText = texts[4];
			player.ScoreTextShadow = texts[5];
			player.right = Make("rightSide", car.transform, new Vector3(0.6f, 0, 0)).transform;
			player.left = Make("leftSide", car.transform, new Vector3(-0.6f, 0, 0)).transform;
			player.arkaSolTeker = Make("rearLeftWheel", car.transform, new Vector3(-0.4f, -0.4f, -0.8f)).transform;
			player.arkaSagTeker = Make("rearRightWheel", car.transform, new Vector3(0.4f, -0.4f, -0.8f)).transform;
			player.CrushPoints = new[] { new Vector3(-0.4f, 0, 0.6f), new Vector3(0.4f, 0, 0.6f), new Vector3(0, 0, 0.1f) }.Select(p => Make("crushPoint", car.transform, p).transform).ToArray();
			player.ScorePanel = panel;
			player.Btns = buttons;
			player.accelator = pads[0];
			player.brake = pads[1];
			player.leftButton = pads[2];
			player.rightButton = pads[3];
			player.brakeSound = Add<AudioSource>("brakeSound", car.transform);
			player.brakeSoundEffect = new AudioClip { name = "brake" };
			player.leftBrakeLight = Add<Light>("leftBrakeLight", car.transform);
			player.rightBrakeLight = Add<Light>("rightBrakeLight", car.transform);
		}
	}

	static Transform Road() {
		Transform road = Make("road").transform;
		// The ground is 14 wide and 200 long, centred 1 below the road origin, so its top is at y
		// -0.5.
		Box("ground", road, new Vector3(0, -1, 0), new Vector3(14, 1, 200));
		Box("spawn", road, new Vector3(0, 0, 50), new Vector3(14, 1, 0.2f)).tag = "spawn";
		Box("despawn", road, new Vector3(0, 0, 300), new Vector3(14, 1, 0.2f)).tag = "despawn";
		return road;
	}

	static Transform Traffic() {
		GameObject car = Box("traffic", null, default, new Vector3(1, 1, 2));
		car.tag = "car";
		car.AddComponent<trafficCarAI>().rayPoint = Make("rayPoint", car.transform, new Vector3(0, 0, 1.1f)).transform;
		return car.transform;
	}

	/// <summary>
	/// Taking an object out of Engine.objects makes it a template. It gets no frames and no lookup
	/// finds it, while Instantiate copies it back into the scene.
	/// </summary>
	static Transform Prefab(GameObject prefab) {
		Engine.Prefab(prefab);
		return prefab.transform;
	}

	/// <summary>
	/// Gives an upgrade GUI a slider on its own object, a button named upgrade plus name, and a
	/// level label linked to that slider. For example, Upgrade("Speed", speed, ...) makes
	/// upgradeSpeed and speedLevel.
	/// </summary>
	static void Upgrade(string name, Component gui, UnityAction upgrade) {
		Slider slider = gui.gameObject.AddComponent<Slider>();
		AddButton("upgrade" + name, upgrade);
		Label(gui.name + "Level").gameObject.AddComponent<upgradeleveldisplay>().upGradeSlider = slider;
	}

	static Toggle Option(string name, int use, Transform parent) {
		Toggle toggle = Add<Toggle>(name, parent);
		// useButtons comes from the caller: 0 for the tilt toggle, 1 for the buttons toggle.
		toggle.gameObject.AddComponent<contol>().useButtons = use;
		return toggle;
	}

	static void AddButton(string name, UnityAction click, Transform parent = null) {
		Add<Button>(name, parent).onClick.AddListener(click);
	}

	static Text Label(string name, Transform parent = null) {
		// Labels get a RectTransform because Text.rectTransform casts transform to one.
		GameObject label = new GameObject(name, typeof(RectTransform));
		label.transform.parent = parent;
		return label.AddComponent<Text>();
	}

	static GameObject Box(string name, Transform parent, Vector3 position, Vector3 size) {
		GameObject box = Make(name, parent, position);
		// size is the full box centred on the position, so raycasts see half of each extent on
		// either side.
		box.AddComponent<Collider>().size = size;
		return box;
	}

	static T Add<T>(string name, Transform parent = null) where T : Component, new() {
		return Make(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// parent is set before position, and the parent setter keeps the world position, so the
	/// position given here is always world space.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, Vector3 position = default, string tag = "Untagged") {
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.parent = parent;
		g.transform.position = position;
		return g;
	}
}
