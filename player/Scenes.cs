// The game's scenes, built in code: their objects, and the fields of their scripts wired as a scene
// file would. Art is a named blank Sprite.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, object by object, in the order that GameObject.Find, FindObjectOfType
/// and Show later meet them. Each builder runs inside PlayerLoop.Load while loading is set, so
/// SetActive and AddComponent call no OnEnable until the whole scene exists.
/// </summary>
static class Scenes {
	/// <summary>
	/// Called by Player.Open before each load. Assigning by key overwrites, so repeated calls keep
	/// ten entries: Mainmenu, Plane_Selector and Fighter1 to Fighter8.
	/// </summary>
	public static void Register() {
		PlayerLoop.scenes["Mainmenu"] = Mainmenu;
		PlayerLoop.scenes["Plane_Selector"] = Plane_Selector;
		for (int n = 1; n <= 8; n++) {
			// The copy gives each lambda its own level. Capturing n itself would make every
			// FighterN build level 9, the value n holds once the loop ends.
			int level = n;
			PlayerLoop.scenes["Fighter" + n] = () => Fighter(level);
		}
	}

	static void Mainmenu() {
		var menu = Make("Menu");
		var controls = Make("Controls");
		var main = Make("Mainmeu").AddComponent<Mainmeu>();
		main.menuObject = menu;
		main.settingObject = Make("Setting");
		main.selectedControlsObject = controls;
		main.resetTiltSlider = Make("TiltSlider", controls).AddComponent<Slider>();
		main.resetTouchSlider = Make("TouchSlider", controls).AddComponent<Slider>();
		// Both sliders start full.
		main.resetTiltSlider.value = main.resetTouchSlider.value = 1;
		main.lbl_earning = Label("lbl_earning", menu);
		var volume = Make("ToggleVolume").AddComponent<ToggleVolume>();
		volume.SoundImg = volume.gameObject.AddComponent<Image>();
		volume.volumeOn = Art("volumeOn");
		volume.volumeOff = Art("volumeOff");
		Make("soundscript").AddComponent<soundscript>().help = Make("HelpPanel");
	}

	static void Plane_Selector() {
		var planes = Make("Plane_SelectedScript").AddComponent<Plane_SelectedScript>();
		// Plane1 to Plane3 and Camera1 to Camera3 are made, with only the first of each active.
		planes.planes = Enumerable.Range(1, 3).Select(n => Make("Plane" + n, on: n == 1)).ToArray();
		planes.CameraPlanes = Enumerable.Range(1, 3).Select(n => Make("Camera" + n, on: n == 1)).ToArray();
		var levels = Make("LevelSelection_Script").AddComponent<LevelSelection_Script>();
		// Range(2, 7) yields 2 to 8, so index 0 is level 2. The Unlocked buttons start hidden and
		// the Locked ones shown.
		levels.UnLockedButton = Enumerable.Range(2, 7).Select(n => Make("Unlocked" + n, on: false)).ToArray();
		levels.LockedButton = Enumerable.Range(2, 7).Select(n => Make("Locked" + n)).ToArray();
		levels.Mission_DialogBox = new GameObject[0];
	}

	/// <summary>
	/// Levels 6 to 8 add a USS_Wasp to the two bases; level 1 holds the tutorial.
	/// </summary>
	static void Fighter(int level) {
		Make("GameManager").AddComponent<GameManager>();
		// ToArray builds the three planes once, so GamePlay_SelectedPlane and the turret share the
		// same objects.
		var players = Enumerable.Range(1, 3).Select(PlayerPlane).ToArray();
		Make("GamePlay_SelectedPlane").AddComponent<GamePlay_SelectedPlane>().Planes = players;
		var ui = Make("GameUI").AddComponent<GameUI>();
		ui.btn_dialog = Make("Dialog");
		ui.gamePlay = Make("GamePlay");
		ui.lbl_kills = Label("lbl_kills", ui.gamePlay);
		ui.lbl_score = Label("lbl_score", ui.gamePlay);
		ui.lbl_base = Label("lbl_base", ui.gamePlay);
		ui.lbl_noOfBullets = Label("lbl_noOfBullets", ui.gamePlay);
		ui.lbl_playerArmor = Label("lbl_playerArmor", ui.gamePlay);
		ui.image_weapon = Make("ImageWeapon", ui.gamePlay);
		ui.image_weapon.AddComponent<Image>();
		Make("ImageCamera", ui.gamePlay);
		// Starts hidden inside the active GamePlay panel.
		ui.lbl_outofBoundary = Make("lbl_outofBoundary", ui.gamePlay, false);
		ui.gameOver = Make("GameOver");
		ui.lbl_gameOverEaring = Label("lbl_gameOverEaring", ui.gameOver);
		ui.missionComplete = Make("MissionComplete");
		ui.lbl_missionCompleteEaring = Label("lbl_missionCompleteEaring", ui.missionComplete);
		ui.Paused = Make("Paused");
		// EndGamePlay starts inactive, so EndPlane1 to EndPlane3 are made active but stay inactive
		// in the hierarchy through their parent.
		ui.endGamePlay = Make("EndGamePlay", on: false);
		ui.planes = Enumerable.Range(1, 3).Select(n => Make("EndPlane" + n, ui.endGamePlay)).ToArray();
		ui.weapon_Icons = new[] { Art("icon_missile"), Art("icon_gun") };
		Make("GamePlayUIButtonManager").AddComponent<GamePlayUIButtonManager>();
		Make("Timer_csharp").AddComponent<Timer_csharp>();
		var boundary = Make("Boundaries_Script");
		// Overlap messages hand each side the other's Collider, so an object used with enter or
		// exit needs one.
		boundary.AddComponent<Collider>();
		boundary.AddComponent<Boundaries_Script>();
		Make("Envoriment_Enable").AddComponent<Envoriment_Enable>();
		Target(Make("Base1", tag: "BaseObject"), 300);
		Target(Make("Base2", tag: "BaseObject"), 300);
		// Only levels 6, 7 and 8 get the ship, worth 500 to the player's score.
		if (level >= 6) Target(Make("USS_Wasp", tag: "USS_Wasp"), 500);
		Target(Make("Enemy"), 100).AddComponent<Plane_AI>();
		var turret = Make("Turret").AddComponent<TurretMover>();
		// Includes the two planes that start inactive.
		turret.targets = players;
		var enemyPlane = Target(Make("EnemyPlane"), 100);
		enemyPlane.AddComponent<Plane_AI>();
		// Taken out of the object list without being marked destroyed. Find, Start and Update
		// never reach this template, yet it still reads as true. Instantiate copies it into an
		// active "EnemyPlane(Clone)".
		PlayerLoop.objects.Remove(enemyPlane);
		Make("Spawner", place: new Vector3(0, 100, 500)).AddComponent<prefebInstantiate>().prefeb = enemyPlane;
		Make("Ship").AddComponent<MoveToTarget>().Target = Make("Waypoint", place: new Vector3(0, 0, 300));
		Make("Rotor").AddComponent<Heli_Rotation>();
		Make("FPSDisplay").AddComponent<FPSDisplay>();
		if (level == 1) Tutorial();
	}

	/// <summary>
	/// Player1 to Player3 stand east, south and west of the turret; only Player1 is on at first.
	/// </summary>
	static GameObject PlayerPlane(int n) {
		var places = new[] { new Vector3(100, 50, 0), new Vector3(0, 50, -100), new Vector3(-100, 50, 0) };
		// All three carry the Player tag, but FindGameObjectWithTag returns only active objects.
		// While Player1 alone is on, it is the one found.
		var plane = Make("Player" + n, on: n == 1, tag: "Player", place: places[n - 1]);
		plane.AddComponent<PlayerController>();
		// Weapon 0 has three rounds and refills two seconds after the last is fired; weapon 1
		// never runs out.
		plane.AddComponent<WeaponController>().WeaponLists = new[] {
			new WeaponLauncher { Ammo = 3, AmmoMax = 3, ReloadTime = 2 },
			new WeaponLauncher { InfinityAmmo = true } };
		plane.AddComponent<DamageManager>();
		// The radar starts off.
		plane.AddComponent<RadarSystem>().enabled = false;
		plane.AddComponent<Collider>();
		plane.AddComponent<Plane_Player>();
		// PlayerManager is not added by name. It must come from a RequireComponent on one of the
		// components added above, which AddComponent attaches first; otherwise view is null and
		// the next line throws.
		var view = plane.GetComponent<PlayerManager>();
		view.ThirdCamera = Make("ThirdCamera", plane);
		// The third-person camera starts on and the cockpit one off, matching PlayerManager's
		// default View of Third.
		view.CockpitCamera = Make("CockpitCamera", plane, false);
		plane.AddComponent<OneNABLEHELI>().Plane = Make("Marker" + n, plane, false);
		return plane;
	}

	static void Tutorial() {
		var tutorial = Make("Tutorial").AddComponent<AnimatorControllerScript>();
		tutorial.animFinger = Hint("animFinger");
		tutorial.animFinger.AddComponent<GraphicIgnoreRaycast>();
		tutorial.animChangeCam = Hint("animChangeCam");
		tutorial.animChangeWeapon = Hint("animChangeWeapon");
		tutorial.animSpeedUp = Hint("animSpeedUp");
		tutorial.animMiniMap = Hint("animMiniMap");
		tutorial.animRadar = Hint("animRadar");
		tutorial.smallCamera = Make("smallCamera");
	}

	/// <summary>
	/// Every new GameObject starts active, so SetActive changes state only when on is false. A null
	/// parent leaves the object at the root. The tag is set before activation.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool on = true, string tag = "Untagged", Vector3 place = default) {
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.position = place;
		g.SetActive(on);
		return g;
	}

	static GameObject Label(string name, GameObject parent) {
		var g = Make(name, parent);
		// The text stays null until a script sets it.
		g.AddComponent<Text>();
		return g;
	}

	static GameObject Target(GameObject g, int score) {
		// HP keeps its default of 100. Score is added to GameManager when the player's blow
		// destroys the object: Base1 gives 300.
		g.AddComponent<DamageManager>().Score = score;
		return g;
	}

	static GameObject Hint(string name) {
		var g = Make(name);
		g.AddComponent<Animator>();
		return g;
	}

	/// <summary>
	/// Never enters the object list; only its name shows, in Show's sprite field.
	/// </summary>
	static Sprite Art(string name) => new Sprite { name = name };
}
