// The start: plays the engine's part for one play-through. It builds the objects that the game's scenes hold
// from the game's own scripts (prefabs where the scripts instantiate them), runs frames, moves the player as
// physics would, and delivers clicks and triggers where objects meet. It prints what the game's code produced.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each step advances the clock by 0.02 s, so 50 steps make one second: Run(0.1f) runs 5 steps,
	/// and Drive prints its status line on every 50th step, once per simulated second.
	/// </summary>
	const float Frame = 0.02f;
	/// <summary>
	/// The player's forward speed in units per second. Step writes it to the Rigidbody velocity,
	/// which PlayerCar.Update reads into speedShow and maxSpeed. Step also adds speed × 0.02 to the
	/// position, so 60 moves the car 1.2 units a step.
	/// </summary>
	static float speed;
	/// <summary>
	/// Holds the (receiver, other) pairs that were near at the last check. Touch uses it to tell a
	/// first meeting from a continuing one, and to send Exit only once, when a near pair parts.
	/// </summary>
	static readonly HashSet<(Component, Component)> touching = new HashSet<(Component, Component)> ();
	/// <summary>
	/// Named probes that are read after every step while LevelOne runs. A line is printed only when
	/// a probe's value differs from the value last stored in shown. The first read always prints,
	/// because shown has no entry for it yet.
	/// </summary>
	static readonly Dictionary<string, Func<string>> watched = new Dictionary<string, Func<string>> ();
	static readonly Dictionary<string, string> shown = new Dictionary<string, string> ();

	public static void Main ()
	{
		// Seeds UnityEngine.Random so that any random draws repeat from run to run.
		UnityEngine.Random.seed = 7;
		// The phases share Controller's static fields and PlayerPrefs, and nothing resets them in
		// between. The order therefore matters: the money, sound and car chosen in the menu carry
		// into the level.
		Menu ();
		Loading ();
		LevelOne ();
		Finish ();
	}

	static void Menu ()
	{
		// What an earlier session saved: 3000 money and no car bought.
		PlayerPrefs.SetInt ("TotalMoney", 3000);
		BuildMenu ();
		// Five steps let each new script's Start run. Controller.Start reads the saved 3000 into
		// totalMoney, and MusicPlayer.Start plays because sound is still 1.
		Run (0.1f);
		Say ("Menu: saved money " + Controller.totalMoney + ", sound " + Controller.sound + ", music playing " + Playing ("MusicPlayer"));
		Click (GameObject.Find ("ButtonSound"));
		Step ();
		Say ("Sound button: sound " + Controller.sound + ", sound-off icon shown " + GameObject.Find ("ButtonSoundNo").GetComponent<GUITexture> ().enabled + ", music playing " + Playing ("MusicPlayer"));
		Click (GameObject.Find ("ButtonSound"));
		Step ();
		Say ("Sound button: sound " + Controller.sound + ", sound-off icon shown " + GameObject.Find ("ButtonSoundNo").GetComponent<GUITexture> ().enabled + ", music playing " + Playing ("MusicPlayer"));

		// Choosing the car is not in these scripts: the menu's car chooser sets Controller.player.
		Controller.player = 2;
		Step ();
		// GUI.boxes is cleared at the start of every engine step, so only the boxes drawn during
		// the step just above are listed.
		Say ("Car 2 chosen: bars " + string.Join (", ", GUI.boxes.ConvertAll (box => box.width.ToString ("f0"))) + " px wide, price " + Controller.item02Price);
		Click (GameObject.Find ("ButtonBuy"));
		// No step follows this click, so the line shows what the click's own frame did. With 3000
		// saved against item02Price 5000, the money does not cover car 2.
		Say ("Buy with " + Controller.totalMoney + ": " + (GameObject.Find ("NotEnough(Clone)") != null ? "NotEnough shown" : "no message") + ", car 2 owned " + Controller.item02);

		// Later, score tables have saved 6000 in all; the menu is opened again and reads it back.
		PlayerPrefs.SetInt ("TotalMoney", 6000);
		Application.LoadLevel ("MenuMain");
		// This step lets the engine finish the level change at the end of a frame, removing the
		// old menu's objects, before the menu is built again.
		Step ();
		BuildMenu ();
		// The new Controller's Start reads the 6000 saved above.
		Run (0.1f);
		Say ("Menu again: saved money " + Controller.totalMoney);
		Click (GameObject.Find ("ButtonBuy"));
		Say ("Buy: money " + Controller.totalMoney + " (saved " + PlayerPrefs.GetInt ("TotalMoney") + "), car 2 owned " + Controller.item02 + " (saved " + PlayerPrefs.GetInt ("item02") + ")");
		Step ();
		Say ("Buy button now at x " + GameObject.Find ("ButtonBuy").transform.position.x + " (off screen)");
	}

	static void BuildMenu ()
	{
		// Components are added in the order given. The prefab fields are set right after creation,
		// before any step, so the scripts' Start methods already see them.
		Make ("Controller", typeof(Controller));
		Make ("MusicPlayer", typeof(AudioSource), typeof(MusicPlayer));
		Element ("ButtonSound", 0.1f, 0.9f, typeof(ButtonSound));
		Element ("ButtonSoundNo", 0.1f, 0.9f, typeof(ButtonSoundNo));
		Element ("ButtonBuy", 0.5f, 0.1f, typeof(AudioSource), typeof(ButtonBuy)).GetComponent<ButtonBuy> ().NotEnough = Prefab ("NotEnough");
		Make ("TopSpeedStatus", typeof(TopSpeedStatus));
		Make ("ArmorStatus", typeof(ArmorStatus));
		Make ("CarStatus", typeof(CarStatus));
	}

	static void Loading ()
	{
		// The menu's play button is not in these scripts: it puts up the loading screen, as the score
		// table's next-level button does.
		UnityEngine.Object.Instantiate (LoadingScreen ());
		Run (0.1f);
		Say ("Loading screen: level " + Text ("LevelShow(Clone)") + ", time " + Text ("TimeShow(Clone)") + ", criminals " + Text ("CriminalsShow(Clone)"));
		Run (1.6f);
		Say ("Loaded " + Application.loadedLevelName);
	}

	static GameObject LoadingScreen ()
	{
		// Builds a fresh prefab on each call. ScoreTablePrefab calls it too, so the next-level
		// button gets a loading screen of its own.
		GameObject screen = Prefab ("BackGroundLoading", typeof(BackGroundLoading));
		BackGroundLoading loading = screen.GetComponent<BackGroundLoading> ();
		loading.levelShow = Prefab ("LevelShow", typeof(GUIText), typeof(LoadingLevelShow));
		loading.time = Prefab ("TimeShow", typeof(GUIText), typeof(LoadingTime));
		loading.minScore = Prefab ("CriminalsShow", typeof(GUIText), typeof(LoadingCriminalsNumberShow));
		return screen;
	}

	static void LevelOne ()
	{
		BuildLevel ();
		watched ["cars on the road"] = () => UnityEngine.Object.FindObjectsOfType (typeof(Vehicles)).Length.ToString ();
		watched ["road built up to"] = () => Controller.levelPosition.ToString ();
		watched ["criminal cars"] = () => UnityEngine.Object.FindObjectsOfType (typeof(CriminalVehicle)).Length.ToString ();
		// True if any criminal shooter's audio source is playing.
		watched ["criminal shooting"] = () => Array.Exists (UnityEngine.Object.FindObjectsOfType (typeof(CriminalShooter01)), shooter => ((Component)shooter).audio.isPlaying).ToString ();
		watched ["gun reloading"] = () => BulletEmitter.reloading.ToString ();
		watched ["player life"] = () => GameObject.Find ("Player").GetComponent<PlayerCar> ().life.ToString ();
		watched ["criminals left"] = () => GamePlayController.criminal.ToString ();
		// Printed before the first step, before GamePlayController.Start copies
		// Controller.criminal into its own count and starts counting Controller.time down.
		Say ("Level 1: " + Controller.time + " s, " + Controller.criminal + " criminals");
		Step ();
		Say ("Level 1 started: music playing " + Playing ("MusicPlayer") + ", siren sounding " + Playing ("Siren"));
		// The drive totals 11 s. At 60 for 3 s the car reaches z 180. At 20 for 5 s it reaches z
		// 280. At 60 for 3 s more it reaches z 460, passing the finish line at z 400 during the
		// last leg.
		speed = 60;
		Drive (3);
		// The fire button is not in these scripts: it sends CanShoot to the object named BulletEmitter.
		speed = 20;
		GameObject.Find ("BulletEmitter").SendMessage ("CanShoot");
		Say ("Fire: ammo " + Text ("AmmoController"));
		Drive (0.5f);
		// The driver swerves out of the criminal's lane.
		GameObject.Find ("Player").transform.position = GameObject.Find ("Player").transform.position + new Vector3 (0.86f, 0, 0);
		Drive (4.5f);
		speed = 60;
		Drive (3);
		watched.Clear ();
	}

	static void Drive (float seconds)
	{
		// Rounding turns seconds into a whole number of steps without float drift: 3 s gives 150
		// steps and status lines at 50, 100 and 150; 0.5 s gives 25 steps and no line.
		for (int frame = 1; frame <= Math.Round (seconds / Frame); frame++) {
			Step ();
			if (frame % 50 == 0) {
				GameObject bar = GameObject.Find ("LifeBar");
				// LifeBar is absent while no criminal is in the scene, and the criminal part of
				// the line is then left out. Its x scale starts at 32, as set in Criminal.
				Say (string.Format ("  t {0:f0} s: z {1:f0}, speed {2:f0}, ammo {3}, score {4}, time left {5} s{6}", Time.time, GameObject.Find ("Player").transform.position.z, PlayerCar.speedShow, Text ("AmmoController"), Controller.score, Controller.time, bar == null ? "" : string.Format (", criminal {0:f0} ahead, life bar {1:f1}", bar.transform.position.z - GameObject.Find ("Player").transform.position.z, bar.transform.localScale.x)));
			}
		}
	}

	static void BuildLevel ()
	{
		// The score table prefab is built first, because GamePlayController, FinishLine and
		// PlayerCar each get a reference to it.
		GameObject table = ScoreTablePrefab ();
		Make ("Siren", typeof(AudioSource), typeof(Siren));
		Make ("AccelerationScore");
		Make ("MusicPlayer", typeof(AudioSource), typeof(MusicPlayer));
		Make ("PoliceOfficer");
		Make ("GUIScoreController", typeof(GUIScoreController));
		Make ("GamePlayController", typeof(GamePlayController)).GetComponent<GamePlayController> ().scoreTableObject = table;
		Make ("FixerController", typeof(AudioSource), typeof(FixerController));
		Make ("SkidController", typeof(AudioSource), typeof(SkidController));
		Make ("AmmoController", typeof(GUIText), typeof(AmmoController));
		Make ("BackGroundCity", typeof(BackGroundCity));
		Make ("FinishLine", typeof(Collider), typeof(FinishLine)).transform.position = new Vector3 (0, 0, 400);
		GameObject.Find ("FinishLine").GetComponent<FinishLine> ().scoreTable = table;

		GameObject player = Make ("Player", typeof(Rigidbody), typeof(Collider), typeof(AudioSource), typeof(PlayerCar));
		player.tag = "Player";
		// The car starts in the middle lane, matching position02 and the criminal emitter's x.
		player.transform.position = new Vector3 (-0.39f, 0, 0);
		player.GetComponent<PlayerCar> ().scoreTable = table;
		Under (player, Make ("BulletDetectorPlayer", typeof(Collider), typeof(BulletDetectorPlayer)), 0);
		// The gun sits 1 unit ahead of the car, and the bullet detector sits at the car's own z.
		Under (player, Gun ("BulletEmitter", Tagged (Prefab ("Bullet", typeof(Collider), typeof(Bullet)), "Bullet")), 1);
		for (int i = 1; i <= 3; i++) {
			Under (player, Make ("Weapon0" + i, typeof(Renderer), typeof(WeaponShow)), 0);
		}
		Element ("WeaponSelector", 0.9f, 0.1f, typeof(WeaponSelector));

		LevelCreator creatorA, creatorB;
		// Each road's trigger names the other road prefab, so the two point at each other. Only a
		// copy of RoadA is put in the scene.
		GameObject roadA = Road ("RoadA", out creatorA);
		creatorA.level01 = Road ("RoadB", out creatorB);
		creatorB.level01 = roadA;
		UnityEngine.Object.Instantiate (roadA);

		GameObject holder = Make ("EmitterHolder", typeof(UniversalEmitterHolder3Lanes));
		UniversalEmitterHolder3Lanes lanes = holder.GetComponent<UniversalEmitterHolder3Lanes> ();
		lanes.position01 = -0.91f;
		lanes.position02 = -0.39f;
		lanes.position03 = 0.47f;
		lanes.DistanceAhead = 18;
		GameObject car = Tagged (Prefab ("Car", typeof(Collider), typeof(Vehicles)), "Vehicle");
		Under (car, Make ("ScoreDetector", typeof(Collider), typeof(ScoreDetector)), 0);
		Under (car, Make ("VehicleDetector", typeof(Collider), typeof(VehicleDetector)), 1);
		// Thirteen slots, all holding the same car prefab.
		Under (holder, Make ("EmitterLane", typeof(EmitterLane)), 0).GetComponent<EmitterLane> ().vehicles = Array.ConvertAll (new int[13], i => car);

		GameObject criminals = Make ("CriminalEmitter", typeof(CriminalEmitter));
		criminals.transform.position = new Vector3 (-0.39f, 0, 0);
		CriminalEmitter emitter = criminals.GetComponent<CriminalEmitter> ();
		// All five criminal slots share one prefab.
		emitter.criminal01 = emitter.criminal02 = emitter.criminal03 = emitter.criminal04 = emitter.criminal05 = Criminal ();
	}

	static GameObject Road (string name, out LevelCreator creator)
	{
		GameObject road = Prefab (name);
		// The trigger sits at the road's start and the RoadEnd object 86 units further on. Meet
		// checks both against the player in a box 10 wide and 2 deep.
		creator = Under (road, Make ("RoadTrigger", typeof(Collider), typeof(LevelCreator)), 0).GetComponent<LevelCreator> ();
		Under (road, Make ("RoadEnd", typeof(Collider), typeof(LevelDestructor)), 86);
		return road;
	}

	static GameObject Gun (string name, GameObject bullet)
	{
		GameObject gun = Make (name, typeof(AudioSource), typeof(BulletEmitter));
		gun.GetComponent<BulletEmitter> ().bullet1 = bullet;
		gun.GetComponent<BulletEmitter> ().bulletFlare = new GameObject[] { Prefab ("Flare01", typeof(ShootingFlare)), Prefab ("Flare02", typeof(ShootingFlare)), Prefab ("Flare03", typeof(ShootingFlare)) };
		return gun;
	}

	static GameObject Criminal ()
	{
		GameObject criminal = Prefab ("CriminalCar", typeof(Collider), typeof(CriminalVehicle));
		criminal.GetComponent<CriminalVehicle> ().explosionSmall = Prefab ("ExplosionSmall", typeof(Hit));
		criminal.GetComponent<CriminalVehicle> ().explosionLarge = Prefab ("ExplosionLarge");
		// The bar is nested under Life, which is nested under the car. The bullet detector below
		// is handed this bar.
		GameObject lifeBar = Under (Under (criminal, Make ("Life"), 0), Make ("LifeBar", typeof(CriminalLifeFill)), 0);
		lifeBar.transform.localScale = new Vector3 (32, 1, 1);
		Under (criminal, Make ("BulletDetectorEnemy", typeof(Collider), typeof(BulletDetectorEnemy)), 0).GetComponent<BulletDetectorEnemy> ().criminalLife = lifeBar;
		GameObject gun = Under (criminal, Gun ("BulletEmitterCriminal", Tagged (Prefab ("BulletCriminal", typeof(Collider), typeof(BulletCriminal)), "BulletCriminal")), 0);
		CriminalShooter01 shooter = Under (criminal, Make ("Shooter", typeof(Animation), typeof(AudioSource), typeof(CriminalShooter01)), 0).GetComponent<CriminalShooter01> ();
		shooter.idle = new AnimationClip { name = "idle" };
		shooter.shoot = new AnimationClip { name = "shoot" };
		shooter.bulletEmitterCriminal = gun;
		PlayerDetectorCriminal detector = Under (criminal, Make ("PlayerDetector", typeof(Collider), typeof(PlayerDetectorCriminal)), 0).GetComponent<PlayerDetectorCriminal> ();
		// The detector gets both the shooter's object and the criminal's gun.
		detector.criminalShooter = shooter.gameObject;
		detector.bulletEmitterCriminal = gun;
		Under (criminal, Make ("VehicleDetector", typeof(Collider), typeof(VehicleDetectorCriminal)), 0).GetComponent<VehicleDetectorCriminal> ().CriminalCarHolder = Under (criminal, Make ("Body"), 0);
		return criminal;
	}

	static GameObject ScoreTablePrefab ()
	{
		GameObject table = Prefab ("ScoreTable", typeof(AudioSource), typeof(ScoreTable));
		ScoreTable score = table.GetComponent<ScoreTable> ();
		score.wordings = Prefab ("Wordings");
		score.levelComplete = Prefab ("LevelComplete");
		score.restart = Prefab ("Restart");
		score.crashed = Prefab ("Crashed");
		score.timesUp = Prefab ("TimesUp");
		score.gameOver = Prefab ("GameOver");
		score.nextLevel = Prefab ("NextLevel");
		ScoreTableButtonNextLevel next = Under (score.nextLevel, Element ("NextLevelButton", 0.5f, 0.2f, typeof(AudioSource), typeof(ScoreTableButtonNextLevel)), 0).GetComponent<ScoreTableButtonNextLevel> ();
		next.ShowAds = Prefab ("ShowAds");
		next.BackGroundLoading = LoadingScreen ();
		Under (table, Make ("Score", typeof(GUIText), typeof(ScoreTableScore)), 0);
		Under (table, Make ("MaxSpeed", typeof(GUIText), typeof(ScoreTableMaxSpeed)), 0);
		Under (table, Make ("Lives", typeof(GUIText), typeof(ScoreTableLives)), 0);
		Under (table, Make ("TotalMoney", typeof(GUIText), typeof(ScoreTableTotalMoney)), 0);
		return table;
	}

	static void Finish ()
	{
		// Finish runs right after LevelOne, with no extra step, so this line reports the state
		// left by the level's last step.
		Say ("Level complete: level " + Controller.level + (GameObject.Find ("LevelComplete(Clone)") != null ? ", level-complete shown" : ""));
		// Fifty steps give the score table's scripts time to run before their texts are read.
		Run (1);
		Say ("Score table: score " + Text ("Score") + ", max speed " + Text ("MaxSpeed") + ", lives x 1000 " + Text ("Lives") + ", total money " + Text ("TotalMoney") + " (saved " + PlayerPrefs.GetInt ("TotalMoney") + "), siren sounding " + Playing ("Siren"));
		Click (GameObject.Find ("NextLevelButton"));
		Run (0.1f);
		Say ("Next level: loading screen shows level " + Text ("LevelShow(Clone)") + ", time " + Text ("TimeShow(Clone)") + ", criminals " + Text ("CriminalsShow(Clone)"));
		Run (1.6f);
		Say ("Loaded " + Application.loadedLevelName);
	}

	// One frame: the player moves at its speed, objects that meet get their triggers, then the scripts run.
	static void Step ()
	{
		// Within a step the order is: move the player, deliver triggers, then run the scripts.
		// Trigger messages therefore arrive before that frame's Update methods. Without a Player
		// object, only the scripts run.
		GameObject player = GameObject.Find ("Player");
		if (player != null) {
			player.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, speed);
			player.transform.position = player.transform.position + new Vector3 (0, 0, speed * Frame);
			Meet (player);
		}
		Engine.Step (Frame);
		foreach (KeyValuePair<string, Func<string>> item in watched) {
			string now = item.Value ();
			string before;
			if (!shown.TryGetValue (item.Key, out before) || before != now) {
				shown [item.Key] = now;
				Say ("  " + item.Key + ": " + now);
			}
		}
	}

	static void Meet (GameObject player)
	{
		// These four trigger types are tested only against the player, in a box 10 wide in x and 2
		// deep in z.
		foreach (Type trigger in new Type[] { typeof(LevelCreator), typeof(LevelDestructor), typeof(FinishLine), typeof(ScoreDetector) }) {
			foreach (Component item in UnityEngine.Object.FindObjectsOfType (trigger)) {
				Touch (item, player.transform, Near (item, player.transform, 10, 2));
			}
		}
		foreach (Component item in UnityEngine.Object.FindObjectsOfType (typeof(PlayerDetectorCriminal))) {
			// Distance of the detector ahead of the player. Meet's z allowance of 100 is wider
			// than the 0 to 20 range checked here, so this range decides.
			float ahead = item.transform.position.z - player.transform.position.z;
			Touch (item, player.transform, Near (item, player.transform, 0.3f, 100) && ahead > 0 && ahead <= 20);
		}
		// Every detector is checked against every bullet, each pair in a 1 × 1 box, and the pair
		// is tracked on its own in touching.
		foreach (Component item in UnityEngine.Object.FindObjectsOfType (typeof(BulletDetectorEnemy))) {
			foreach (Component bullet in UnityEngine.Object.FindObjectsOfType (typeof(Bullet))) {
				Touch (item, bullet, Near (item, bullet, 1, 1));
			}
		}
		foreach (Component item in UnityEngine.Object.FindObjectsOfType (typeof(BulletDetectorPlayer))) {
			foreach (Component bullet in UnityEngine.Object.FindObjectsOfType (typeof(BulletCriminal))) {
				Touch (item, bullet, Near (item, bullet, 1, 1));
			}
		}
	}

	static bool Near (Component one, Component other, float x, float z)
	{
		// Only x and z are compared; y is ignored. The test is strict: a gap of exactly x or z
		// does not count as near.
		Vector3 apart = one.transform.position - other.transform.position;
		return Math.Abs (apart.x) < x && Math.Abs (apart.z) < z;
	}

	// Enter when two objects come to meet, Stay while they do, Exit when they part.
	static void Touch (Component receiver, Component other, bool near)
	{
		bool was = touching.Contains ((receiver, other));
		// Near and new gives Enter; near and already touching gives Stay; not near but touching
		// before gives Exit. Not near and not touching before sends nothing, because of the test
		// below.
		string message = near ? (was ? "OnTriggerStay" : "OnTriggerEnter") : "OnTriggerExit";
		if (near) {
			touching.Add ((receiver, other));
		} else {
			touching.Remove ((receiver, other));
		}
		if (near || was) {
			receiver.gameObject.SendMessage (message, other.collider, SendMessageOptions.DontRequireReceiver);
		}
	}

	static void Run (float seconds)
	{
		// Stopping half a step short absorbs float error in the running sum: 0.1 s gives 5 steps,
		// 1 s gives 50, and 1.6 s gives 80.
		for (float passed = 0; passed < seconds - Frame / 2; passed += Frame) {
			Step ();
		}
	}

	// A mouse-up on the centre of a GUI element.
	static void Click (GameObject element)
	{
		// Element positions are viewport fractions. Multiplying by the screen size gives the pixel
		// point at the element's centre, which Engine.Click stores for the next step.
		Vector3 at = element.transform.position;
		Engine.Click (new Vector3 (at.x * Screen.width, at.y * Screen.height, 0));
		// This step is the frame in which the mouse-up is seen. The engine clears it at the end of
		// that frame, so it never repeats.
		Step ();
	}

	static GameObject Make (string name, params Type[] components)
	{
		return Fill (new GameObject (name), components);
	}

	static GameObject Prefab (string name, params Type[] components)
	{
		// Engine.Prefab marks the object as a prefab, which keeps it out of the scene. Only copies
		// made with Instantiate take part in frames.
		return Fill (Engine.Prefab (name), components);
	}

	static GameObject Fill (GameObject item, Type[] components)
	{
		foreach (Type type in components) {
			item.AddComponent (type);
		}
		return item;
	}

	static GameObject Tagged (GameObject item, string tag)
	{
		item.tag = tag;
		return item;
	}

	static GameObject Under (GameObject parent, GameObject child, float z)
	{
		child.transform.parent = parent.transform;
		// Sets the world position from the parent's, offset only in z. The child's own earlier x
		// and y are replaced by the parent's.
		child.transform.position = parent.transform.position + new Vector3 (0, 0, z);
		return child;
	}

	// A GUI element of 100 x 50 pixels at a viewport position.
	static GameObject Element (string name, float x, float y, params Type[] components)
	{
		GameObject item = Make (name, typeof(GUITexture), typeof(AudioSource));
		Fill (item, components);
		item.transform.position = new Vector3 (x, y, 0);
		// An inset of −50, −25 centres the 100 × 50 rect on the element's position.
		item.GetComponent<GUITexture> ().pixelInset = new Rect (-50, -25, 100, 50);
		return item;
	}

	static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<GUIText> ().text;
	}

	static bool Playing (string name)
	{
		return GameObject.Find (name).GetComponent<AudioSource> ().isPlaying;
	}

	static void Say (string line)
	{
		Console.WriteLine (line);
	}
}
