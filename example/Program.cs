// The start: plays Unity's part. It builds the gameplay scene's objects in code (blank placeholders, no art),
// runs frames on a fixed time step and hands the player's typed actions, one a line, to the game's scripts.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Object = UnityEngine.Object;

public static class Program {

	/// <summary>
	/// One frame is 0.05 s, so "wait 4" runs 80 frames; Time.deltaTime is this times
	/// Time.timeScale, so a paused game still steps while its scaled time stands still.
	/// </summary>
	public const float Step = 0.05f;

	static void Main (string[] args) {
		// The optional arguments are the car and the level, each 1 when absent; int.Parse throws
		// on text that is not a whole number.
		Load (args.Length > 0 ? int.Parse (args [0]) : 1, args.Length > 1 ? int.Parse (args [1]) : 1);
		// One frame runs first, so every script's Start has run before the first status line.
		Engine.Frame (Step);
		Console.WriteLine (Status ());
		for (string line; (line = Console.ReadLine ()) != null; ) {
			Console.WriteLine ("> " + line);
			Play (line);
			Console.WriteLine (Status ());
		}
	}

	// What the level selection (not part of this project) does: it sets the car and the level, then loads the gameplay scene.
	public static void Load (int car, int level) {
		PlayerPrefs.SetInt ("car", car);
		PlayerPrefs.SetInt ("CurrentLevel", level);
		// The builder must be registered before LoadLevel, which otherwise only logs that the
		// scene is not part of this project.
		Engine.Scenes ["Gameplay"] = Build;
		Application.LoadLevel ("Gameplay");
	}

	public static void Play (string line) {
		// An empty or all-space line leaves no words, so the switch gets null and falls to
		// default.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string arg = word.Length > 1 ? word [1] : "";
		GamePlay game = (GamePlay) Object.FindObjectOfType (typeof (GamePlay));
		// Finds only a public parameterless method by that name; a missing second word gives ""
		// and so null.
		MethodInfo button = typeof (GamePlay).GetMethod (arg, Type.EmptyTypes);
		GameObject car = ParkingTrigger.PlayerCar;
		switch (word.FirstOrDefault ()) {
		// "wait" rounds seconds to whole frames, so 2.9 / 0.05 gives 58, and returns before the
		// single frame that other actions add; 0.02 s runs none.
		case "wait" when float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
			for (int i = (int) Math.Round (seconds / Step); i > 0; i--) Engine.Frame (Step);
			return;
		case "key" when arg == "escape":
			// The key stays down for the frame below and is cleared at that frame's end, so
			// GetKeyDown sees it exactly once.
			Engine.Press (KeyCode.Escape);
			break;
		// Accepts only methods that GamePlay itself declares, not inherited ones such as ToString;
		// a method that returns an IEnumerator is started as a coroutine.
		case "tap" when game && button != null && button.DeclaringType == typeof (GamePlay):
			if (button.Invoke (game, null) is IEnumerator routine) game.StartCoroutine (routine);
			break;
		case "coin":
			// Drives to the first coin whose SphereCollider is still enabled, and the car's
			// scripts are told of the trigger.
			Drive (car, GameObject.FindGameObjectsWithTag ("coin").FirstOrDefault (c => c.GetComponent<SphereCollider> ().enabled), false);
			break;
		case "checkpoint":
			Drive (car, GameObject.FindGameObjectsWithTag ("lastPosition").FirstOrDefault (), false);
			break;
		case "park":
			// The spot is the copy of the "Parking" template, named with Instantiate's "(Clone)";
			// here the spot is told, with the car's collider.
			Drive (car, GameObject.Find ("Parking(Clone)"), true);
			break;
		case "hit" when car && float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float speed):
			// The obstacle takes the optional third word as its tag and never joins the scene's
			// roots, so no lookup finds it; "hit 30 road" sends relative velocity (0, 0, 30).
			GameObject other = new GameObject ("Obstacle") { tag = word.Length > 2 ? word [2] : "Untagged" };
			car.SendMessage ("OnCollisionEnter", new Collision { relativeVelocity = new Vector3 (0, 0, speed), gameObject = other });
			break;
		default:
			Console.WriteLine ("unknown: " + line);
			return;
		}
		// One frame runs after each action, so its effects show in the status.
		Engine.Frame (Step);
	}

	// The car drives to the place; the physics tell the car, or the place (the parking spot), of the trigger.
	static void Drive (GameObject car, GameObject place, bool placeIsTold) {
		if (!car || !place) {
			Console.WriteLine ("nothing there to drive to");
			return;
		}
		// The car is teleported; the position setter turns the place's world position into a local
		// offset when the car has a parent.
		car.transform.position = place.transform.position;
		if (placeIsTold) place.SendMessage ("OnTriggerEnter", car.GetComponent<Collider> ());
		else car.SendMessage ("OnTriggerEnter", place.GetComponent<Collider> ());
	}

	// What the screen shows.
	public static string Status () {
		GamePlay game = (GamePlay) Object.FindObjectOfType (typeof (GamePlay));
		// Without a GamePlay, as after leaving for the menu, only the scene name shows, as in
		// "[scene MainMenu]".
		if (!game) return "[scene " + Application.loadedLevelName + "]";
		// Lists the indices of the active panels, for example "[panels 5 9" while driving.
		string shown = "[panels " + string.Join (" ", Enumerable.Range (0, game.UI.Length).Where (i => game.UI [i].activeSelf));
		// Panel 6's message is its first child's Text plus the name of the sprite its Image shows.
		if (game.UI [6].activeSelf) shown += " | " + game.UI [6].transform.GetChild (0).GetComponent<Text> ().text + " " + game.UI [6].GetComponent<Image> ().overrideSprite?.name;
		// Reports 0 when the first tutorial child is active, else 1.
		if (game.UI [10].activeSelf) shown += " | tutorial " + (game.tut [0].activeSelf ? 0 : 1);
		if (game.UI [3].activeSelf && RandomAd.AdLoaded) shown += " | house ad " + RandomAd.AdNumber;
		foreach (string name in new [] { "Distance_mesh", "parking_txt", "coin_txt", "P_txt", "Timer", "score_txt" }) shown += " | " + name + " " + GameObject.Find (name).GetComponent<Text> ().text;
		shown += " | life bar " + game.healthSlider.GetComponent<Slider> ().value;
		if (game.PlayerVehicle) shown += " | car " + game.PlayerVehicle.transform.position + " | arrow " + Math.Round (game.arrow.transform.eulerAngles.y);
		GameObject spot = GameObject.Find ("Parking(Clone)");
		if (spot) shown += " | spot " + spot.transform.position;
		if (Time.timeScale == 0) shown += " | frozen";
		if (game.GetComponent<AudioSource> ().mute) shown += " | muted";
		return shown + "]";
	}

	static GameObject Make (string name, GameObject parent, params Type[] types) {
		GameObject made = new GameObject (name, types);
		if (parent) made.transform.SetParent (parent.transform);
		return made;
	}

	// The gameplay scene: the objects that the scripts look up or are handed. Prefabs are made outside it.
	static GameObject Build () {
		// Only this root reaches Engine.roots, through LoadLevel. Objects made without a parent,
		// such as the cars, props and templates below, stay outside the scene, so Find never sees
		// them until they are instantiated.
		GameObject scene = new GameObject ("Gameplay");
		GameObject canvas = Make ("MainCanvas", scene, typeof (Canvas));
		GameObject gameplay = Make ("GamePlay", scene, typeof (GamePlay), typeof (TrollyManagement), typeof (soundControll), typeof (AD), typeof (AudioSource));
		GamePlay game = gameplay.GetComponent<GamePlay> ();
		// Thirteen panels with indices 0 to 12, all hidden at first; Status reports them by index.
		game.UI = Enumerable.Range (0, 13).Select (i => Make ("Panel" + i, canvas)).ToArray ();
		foreach (GameObject panel in game.UI) panel.SetActive (false);
		game.UI [6].AddComponent (typeof (Image));
		Make ("Message", game.UI [6], typeof (Text));
		// RandomAd sits on panel 3, so its Update runs only while that panel is active.
		game.UI [3].AddComponent (typeof (RandomAd));
		game.tut = new [] { Make ("Tutorial0", game.UI [10]), Make ("Tutorial1", game.UI [10]) };
		foreach (string name in new [] { "FPS", "P_txt", "parking_txt", "coin_txt", "Distance_mesh", "score_txt" }) Make (name, canvas, typeof (Text));
		Make ("Timer", canvas, typeof (Text), typeof (timer));
		game.healthSlider = Make ("HealthSlider", canvas, typeof (Slider));
		game.MainCanvas = canvas.GetComponent<Canvas> ();
		game.StartSprite = new [] { new Sprite { name = "StartSprite0" }, new Sprite { name = "StartSprite1" } };
		game.arrow = Make ("Arrow", gameplay);
		game.EnemyContainer = Make ("EnemyContainer", scene);
		game.levelPropsPostion = Make ("LevelPropsPosition", scene);
		game._EnemyPosition = Make ("EnemyPosition", scene);
		// Fifteen spawn points in rows of five: i = 7 sits at (30, 0, 20), turned 168 degrees.
		for (int i = 0; i < 15; i++) {
			GameObject spawn = Make ("Spawn" + i, game._EnemyPosition, typeof (Renderer));
			spawn.transform.position = new Vector3 (10 + 10 * (i % 5), 0, 20 * (i / 5));
			spawn.transform.eulerAngles = new Vector3 (0, 24 * i, 0);
		}
		// Two car templates; the tests show car 2 played as a clone of Car2.
		game.Players = new [] { Car ("Car1"), Car ("Car2") };
		game.levelProps = Enumerable.Range (0, 13).Select (Props).ToArray ();
		game.coinAnimation = new GameObject ("CoinEffect", typeof (delete));
		game.Enemy_ = new [] { new GameObject ("Parking", typeof (Collider), typeof (ParkingTrigger)) };
		return scene;
	}

	static GameObject Car (string name) {
		GameObject car = new GameObject (name, typeof (Rigidbody), typeof (Collider), typeof (CarGameplay), typeof (CarController), typeof (CarAudio), typeof (CarUserControl));
		// Controller, audio and input start disabled; the tests find them enabled once the
		// countdown is over.
		car.GetComponent<CarController> ().enabled = car.GetComponent<CarAudio> ().enabled = car.GetComponent<CarUserControl> ().enabled = false;
		car.GetComponent<Rigidbody> ().isKinematic = true;
		return car;
	}

	// Blank level props: 50 coins, each a "coin" trigger beside its Animator under one parent, and a checkpoint.
	static GameObject Props (int number) {
		GameObject props = new GameObject ("Props" + number, typeof (CountCoin));
		// Coins lie on a 10 by 5 grid, 5 apart, from local (0, 0, 10): coin 23 sits at (15, 0,
		// 20).
		for (int i = 0; i < 50; i++) {
			GameObject coin = Make ("Coin" + i, props);
			// Only this child is tagged "coin", and it is what the coin action drives to.
			Make ("coin", coin, typeof (SphereCollider)).tag = "coin";
			Make ("Model", coin, typeof (Animator));
			coin.transform.position = new Vector3 (5 * (i % 10), 0, 10 + 5 * (i / 10));
		}
		GameObject checkpoint = Make ("Checkpoint", props, typeof (Collider));
		checkpoint.tag = "lastPosition";
		checkpoint.transform.position = new Vector3 (25, 0, 45);
		return props;
	}
}
