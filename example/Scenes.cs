/*
 * Builds each scene in code when it is loaded. Load turns a name or index into a place in
 * BuildOrder, has Engine clear the old scene, and runs the builder at that same place. The
 * builders create the named and tagged objects, colliders and components that the scripts and the
 * host's commands look up, and fill in the fields those scripts read. Make, Hidden, Camera and
 * Collider are the shared helpers, and Art gives a script blank assets. Components are only added
 * here; their Awake and Start run in the frames that follow.
 */
using System;
using System.Reflection;
using SWS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's scenes: the build order, and one builder a scene that creates in code the objects
/// its scripts look up, with blank placeholder art.
/// </summary>
public static class Scenes
{
	public static readonly string[] BuildOrder = { "MainMenu", "LevelSelection", "CarSelection", "Level01", "Level02", "Level03" };
	/// <summary>
	/// Must keep the order of BuildOrder, because Load uses one index for both: index 3 is Level01
	/// in each.
	/// </summary>
	static readonly Action[] builders = { MainMenu, LevelSelection, CarSelection, Level01, Level02, Level03 };

	// Loads a scene of the build order, by name or index; any other stays unloaded, as in Unity.
	public static void Load (object level)
	{
		// An int is used as an index as it is, and anything else is looked up by name, so an
		// unknown name gives -1; the host's "load 3" passes the string "3", which is not a name
		// and is refused.
		int index = level is int ? (int)level : Array.IndexOf (BuildOrder, level);
		if (index < 0 || index >= BuildOrder.Length) {
			Console.WriteLine ("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
			return;
		}
		// Clearing first leaves only the builder's objects in the scene, and loadedLevel is
		// already set while they are built.
		Engine.ClearScene (index, BuildOrder [index]);
		builders [index] ();
		Console.WriteLine ("loaded " + BuildOrder [index]);
	}

	static GameObject Make (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject made = new GameObject (name);
		// The coordinates are always local, so for a child they are offsets from its parent.
		if (parent) {
			made.transform.parent = parent.transform;
		}
		made.transform.localPosition = new Vector3 (x, y, z);
		return made;
	}

	static GameObject Hidden (string name, GameObject parent = null)
	{
		GameObject made = Make (name, parent);
		// Inactive, the object's scripts neither Awake nor run until something activates it, yet
		// the host's lookup by name still finds it.
		made.SetActive (false);
		return made;
	}

	static GameObject Camera (string name, string tag = "MainCamera")
	{
		// At z -10 the camera sits in front of objects at z 0, and the stub camera looks along +z.
		GameObject camera = Make (name, null, 0, 0, -10);
		camera.AddComponent<Camera> ();
		// Camera.main finds cameras by the MainCamera tag, so extra cameras are made Untagged to
		// stay out of that lookup.
		camera.tag = tag;
		return camera;
	}

	static GameObject Collider (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject made = Make (name, parent, x, y, z);
		made.AddComponent<BoxCollider> ();
		return made;
	}

	static Sprite Sprite (string name)
	{
		// Every sprite gets the same 120x60 rect.
		return new Sprite { name = name, rect = new Rect (0, 0, 120, 60) };
	}

	// Blank art for each texture, skin, sprite, clip and material field that the script has.
	static T Art<T> (T script)
	{
		// GetFields with no flags returns only public fields, so private fields and properties are
		// left as they are.
		foreach (FieldInfo field in typeof(T).GetFields ()) {
			object art = null;
			if (field.FieldType == typeof(Texture2D)) {
				art = new Texture2D (150, 50) { name = field.Name };
			} else if (field.FieldType == typeof(GUISkin)) {
				GUISkin skin = new GUISkin { name = field.Name };
				skin.button.normal.background = new Texture2D (60, 60);
				art = skin;
			} else if (field.FieldType == typeof(Sprite)) {
				art = Sprite (field.Name);
			} else if (field.FieldType == typeof(AudioClip)) {
				art = new AudioClip { name = field.Name };
			} else if (field.FieldType == typeof(Material)) {
				art = new Material { name = field.Name };
			}
			if (art != null) {
				field.SetValue (script, art);
			}
		}
		return script;
	}

	static void Loading ()
	{
		GameObject loading = Make ("Loading");
		// LoadingScreen46's Awake makes it current, so show() works once this object has woken,
		// and its screen starts hidden.
		loading.AddComponent<LoadingScreen46> ().screen = Hidden ("LoadingScreen", loading);
	}

	static void MainMenu ()
	{
		Camera ("MainCamera");
		string[] tags = { "LAMBO", "POLICE", "SLR", "GTO" };
		for (int i = 0; i < tags.Length; i++) {
			// For i from 0 to 3 the cars sit at x -300, -100, 100 and 300, y 50, each tagged with
			// its own name and given a 150 by 100 box.
			GameObject car = Make (tags [i], null, -300 + 200 * i, 50);
			car.tag = tags [i];
			car.AddComponent<BoxCollider> ().size = new Vector3 (150, 100, 50);
		}
		Make ("MainMenu").AddComponent<MaineMenuScript> ();
		GameObject privacy = Make ("Privacy");
		privacy.AddComponent<Image> ();
		privacy.AddComponent<Button> ();
		Privacy_EventHandler handler = privacy.AddComponent<Privacy_EventHandler> ();
		string[] stores = { "vital", "pelderix", "titan", "whiplash", "bravaren" };
		handler.privacyLinks = Array.ConvertAll (stores, store => "https://" + store + ".example/privacy");
		// Both arrays come from the one store list, so link i and image i belong to the same
		// store.
		handler.privacyImages = Array.ConvertAll (stores, store => Sprite ("privacy_" + store));
		handler.pelderixStore = true;
		GameObject dialogButton = Make ("DialogButton", null, 0, -150);
		// Art runs first, so texture1 already holds a blank sprite named texture1 when the
		// renderer takes it.
		dialogButton.AddComponent<SpriteRenderer> ().sprite = Art (dialogButton.AddComponent<Dailogesbutton> ()).texture1;
	}

	static void LevelSelection ()
	{
		GameObject selection = Make ("LevelSelection");
		selection.AddComponent<AudioSource> ();
		NewLevelSelection script = selection.AddComponent<NewLevelSelection> ();
		GameObject levels = Make ("Levels", selection);
		for (int n = 1; n <= 10; n++) {
			// Four buttons to a row: n 1 gives x -225, n 4 gives 225, and n 5 starts again at
			// -225, all at y -600.
			GameObject button = Make ("Level" + n, levels, -225 + 150 * ((n - 1) % 4), -600);
			Make ("Lock", button);
			// Each listener captures its own copy; captured directly, the loop's single n would
			// read 11 after the loop.
			int level = n;
			button.AddComponent<Button> ().onClick.AddListener (() => script.LevelButtonClick (level));
		}
		Make ("Back").AddComponent<Button> ().onClick.AddListener (script.BackButtonClick);
		Make ("Music").tag = "Music";
		Loading ();
	}

	static void CarSelection ()
	{
		GameObject selection = Make ("CarSelection");
		selection.AddComponent<AudioSource> ();
		CarSelectionSceneScript script = Art (selection.AddComponent<CarSelectionSceneScript> ());
		script.cars = new[] { Make ("bus1"), Make ("bus2"), Make ("bus3") };
		script.texture_loading = Hidden ("Loading1");
		script.texture_loading2 = Hidden ("Loading2");
		script.Loading = Hidden ("Loading");
		Make ("Timer").AddComponent<Timer> ();
	}

	static void Level01 ()
	{
		GameObject bus = Make ("PickupRed");
		bus.tag = "Bus";
		bus.AddComponent<Rigidbody> ();
		bus.AddComponent<CollisionDetection> ();
		// Body and Roof are children of the bus, so Collide sends their hits to PickupRed, which
		// holds the Rigidbody.
		Collider ("Body", bus).tag = "Collider";
		Collider ("Roof", bus, 0, 2).AddComponent<Spawn> ().triggerOut = false;
		Collider ("Floor", null, 0, -1).AddComponent<ColliderScript> ();
		Collider ("Parking");
		Collider ("DeliveryMan");

		GameObject levels = Make ("Levels");
		// The choice is read when the scene is built, so "pref Selected Level 4" given before
		// loading starts Level4 active; with no pref set, Level1 starts.
		int selected = PlayerPrefs.GetInt ("Selected Level", 1);
		Level previous = null;
		for (int n = 1; n <= 10; n++) {
			GameObject levelObject = Make ("Level" + n, levels);
			// Only the selected level starts active; the others do not Awake until they are
			// activated.
			levelObject.SetActive (n == selected);
			Level level = levelObject.AddComponent<Level> ();
			level.objective = "Objective of level " + n;
			// Each level links to the object after it, so Level10 has no nextlevel.
			if (previous) {
				previous.nextlevel = levelObject;
			}
			previous = level;
		}

		GameObject controls = Make ("Controls");
		controls.AddComponent<Animator> ().enabled = false;
		Tutorial tutorial = bus.AddComponent<Tutorial> ();
		tutorial.controls = controls;
		tutorial.accel = Hidden ("AccelPrompt", controls);
		tutorial.reverse = Hidden ("BrakePrompt", controls);
		tutorial.steer = Hidden ("SteerPrompt", controls);
		PauseMenuCall menu = Make ("PauseMenu").AddComponent<PauseMenuCall> ();
		menu.race = Make ("Race", controls);
		menu.brake = Make ("Brake", controls);
		menu.left = Make ("Left", controls);
		menu.right = Make ("Right", controls);
		menu.pause = Make ("Pause", controls);
		menu.pauseCanvas = Hidden ("PauseCanvas");
		menu.objscreen = Make ("ObjectiveScreen");
		menu.objscreen.AddComponent<TextAnimation> ();

		LevelEnder ender = Collider ("End").AddComponent<LevelEnder> ();
		ender.objectiveComplete = Make ("ObjectiveComplete");
		ender.paitentsUp = Hidden ("PassengersUp");
		ender.canvas = Hidden ("CompleteCanvas");
		ender.control = controls;
		Make ("NextLevel").AddComponent<NextLevel> ();

		Art (Make ("NightControl").AddComponent<NightControl> ());
		Make ("Rain1").tag = "Rain";
		Make ("Rain2").tag = "Rain";

		GameObject lane = Make ("CoinLane", null, 0, 0, 20);
		lane.AddComponent<Animation> ();
		CoinScript coin = Collider ("Coin", lane).AddComponent<CoinScript> ();
		coin.IsRotate = true;
		// The timer sits on its own object, and its Start resets it on the first frame that runs
		// it.
		coin.SetTimer (Make ("CoinTimer").AddComponent<Timer> ());

		GameObject parkingBar = Make ("ParkingBar");
		parkingBar.AddComponent<ParkingFiller> ().FillerImage = parkingBar.AddComponent<Image> ();
		Loading ();
	}

	static void Level02 ()
	{
		Level2Starting intro = Make ("Level2Starting").AddComponent<Level2Starting> ();
		intro.MainCamera = Camera ("MainCamera");
		intro.DummyCam = Camera ("DummyCam", "Untagged");
		intro.canVas = Make ("Canvas");
		intro.PatientParker = Make ("Patient");
		intro.Stretcher = Make ("Stretcher");
		intro.ObjectiveScreen = Hidden ("ObjectiveScreen");

		GameObject mover = Make ("Mover");
		// With no tween until StartMove is called, the stub mover stays still until a script calls
		// it.
		mover.AddComponent<splineMove> ().waypoints = new[] { new Vector3 (0, 0, 10), new Vector3 (10, 0, 10) };
		mover.AddComponent<CameraInputDemo> ();

		GameObject walker = Make ("Walker");
		walker.AddComponent<NavMeshAgent> ();
		// navMove's Start sends the agent first to (0, 0, 0), where Walker already stands.
		walker.AddComponent<navMove> ().waypoints = new[] { new Vector3 (0, 0, 0), new Vector3 (0, 0, 10) };
		walker.AddComponent<MessageReceiver> ();
		Make ("Target", null, 8, 0, 0);
	}

	static void Level03 ()
	{
		Level3GamePLay game = Make ("Level3GamePlay").AddComponent<Level3GamePLay> ();
		game.MainCamera = Camera ("MainCamera");
		game.MainCamera.AddComponent<SmoothFollowCSharp> ();
		game.DummyCam = Camera ("DummyCam", "Untagged");
		game.canVas = Make ("Canvas");
		game.PatientParker = Make ("Patient");
		game.Stretcher = Make ("Stretcher");
		game.Fire = Make ("Fire", null, 0, 0, 30);
		game.SmokeTrail = Make ("SmokeTrail");
		game.ObjectiveScreen = Hidden ("ObjectiveScreen");

		GameObject checkPoint = Collider ("CheckPoint", null, 0, 0, 10);
		checkPoint.AddComponent<MeshRenderer> ();
		CheckPointDetection detection = checkPoint.AddComponent<CheckPointDetection> ();
		detection.MainCamera = game.MainCamera;
		detection.SideCamera = Camera ("SideCamera", "Untagged");
		// The side camera starts off and is Untagged, so Camera.main keeps finding only
		// MainCamera.
		detection.SideCamera.SetActive (false);
		detection.Fire = game.Fire;
		detection.Bars = Hidden ("Bars");
		detection.Buttons = Make ("Buttons");
		detection.FireRescue = Make ("FireRescue");
		detection.FireRescue.AddComponent<Rigidbody> ();
		Make ("GamePlaySound");
		detection.CameraMovementPoint = Make ("CameraPoint", null, 8, 0, -10).transform;
		Collider ("Boat", null, 0, 0, 5).tag = "Boats";
		Collider ("Rock", null, 0, 0, 5);
	}
}
