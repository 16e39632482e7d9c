/*
 * Builds the mission-select menu in code, registers the Level1 builder, then plays the arguments
 * as a session. Each argument stores an integer preference, runs the frame loop for some seconds,
 * or is sent as a message to every active object. After each one it prints every active object
 * with its position, angles and label text, followed by the level last picked.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The start: does Unity's part. Builds the mission-select scene and level Level1 in code, then
/// takes the player's input from the arguments, in order, printing the scene after each.
/// </summary>
public static class Program {
	/// <summary>
	/// Null until Level1 is built, so an OnTriggerEnter argument given before then passes no
	/// collider.
	/// </summary>
	static Collider boat;

	public static void Main(string[] args) {
		BuildMenu();
		bool running = false;
		foreach (string arg in args) {
			Console.WriteLine("> " + arg);
			// Exactly one '=' marks a preference: "UnlockRgn=2" stores 2 under UnlockRgn. A
			// non-integer value makes int.Parse throw, and "a=b=c" falls through as a message.
			string[] pref = arg.Split('=');
			float seconds;
			if (pref.Length == 2) {
				PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
			} else {
				// Saved preferences come before the first frame; input comes after it.
				if (!running) {
					Player.Step(1f / 60);
					running = true;
				}
				// Player.Run steps round(seconds × 60) frames, so "2.5" runs 150 frames and
				// "0.001" runs none.
				if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
					Player.Run(seconds);
				} else {
					// Every game object carries one Transform, so each active object gets the
					// message once; objects without that method ignore it.
					foreach (Transform target in Object.FindObjectsOfType(typeof(Transform))) {
						target.gameObject.SendMessage(arg, arg == "OnTriggerEnter" ? boat : null);
					}
				}
			}
			// Only active objects are listed, in the order they were created.
			foreach (Transform shown in Object.FindObjectsOfType(typeof(Transform))) {
				UILabel label = shown.GetComponent<UILabel>();
				Console.WriteLine("  " + shown.gameObject.name + " " + shown.position + " " + shown.eulerAngles + (label != null ? " \"" + label.text + "\"" : ""));
			}
			Console.WriteLine("  level picked: " + missionController.SelectRegion + " " + missionController.RegionLevel);
		}
	}

	/// <summary>
	/// The mission-select scene, in the states the scene file holds its objects, and its ads.
	/// </summary>
	public static missionController BuildMenu() {
		// Application.LoadLevel finds this builder by the name Level1, so starting the game builds
		// the level's objects.
		Player.levels["Level1"] = BuildLevel;
		missionController menu = new GameObject("Menu").AddComponent<missionController>();
		menu.gameObject.AddComponent<AudioSource>();
		menu.introMusic = new AudioClip { name = "intro" };
		menu.arrow = new[] { Make("ForwardArrow", true), Make("BackArrow", false) };
		menu.config = Make("Config", true);
		menu.scene = Make("Scene", true);
		menu.terrain1 = Make("Terrain1", true);
		menu.terrain1.transform.position = new Vector3(-255.9999f, -6.312388f, -255.95f);
		menu.terrain2 = Make("Terrain2", false);
		menu.terrain2.transform.position = new Vector3(0, -60.262386f, 0);
		menu.water = Make("Water", true);
		menu.missionSoilders = Many("Soldiers", 5);
		// Many leaves every soldier group inactive, so only the first one is shown.
		menu.missionSoilders[0].SetActive(true);
		menu.environmetArmy = Make("ArmyCamp", false);
		menu.containerMission = Make("ContainerYard", false);
		menu.regionNo = Label("RegionNo", "REGION #01");
		menu.regionName = Label("RegionName", "PALM ISLAND");
		menu.regions = Many("LevelPanel", 5);
		menu.mainGui = Make("MainGui", true);
		menu.Region1Lbl = Many("Region1Lbl", 8);
		menu.Region2Lbl = Many("Region2Lbl", 8);
		menu.Region3Lbl = Many("Region3Lbl", 8);
		menu.Region4Lbl = Many("Region4Lbl", 8);
		menu.Region5Lbl = Many("Region5Lbl", 8);
		menu.startButtonRgn = Make("StartButton", true);
		menu.lockImage = Make("Lock", false);
		Ads("menu");
		return menu;
	}

	/// <summary>
	/// Level Level1: a spinning part, a truck and its gun, the boats' trigger, timed explosions and ads.
	/// </summary>
	public static void BuildLevel() {
		new GameObject("Propeller").AddComponent<rotate>();
		GameObject truck = Make("Truck", true);
		truck.transform.eulerAngles = new Vector3(0, 135, 0);
		new GameObject("MachineGun").AddComponent<moveAsMachineGun>().AiTruit = truck;
		trigger zone = new GameObject("BoatTrigger").AddComponent<trigger>();
		zone.BoatTarget = Make("BoatTarget", true);
		zone.BoatTarget.AddComponent<hoMove>().enabled = false;
		zone.SolBoat1 = Make("SolBoat1", true);
		zone.SolBoat1.transform.position = new Vector3(-5, 0, 0);
		// Kept so that Main can pass it to OnTriggerEnter, as if the first boat had entered the
		// zone.
		boat = zone.SolBoat1.AddComponent<Collider>();
		zone.SolBoat2 = Make("SolBoat2", true);
		zone.SolBoat2.transform.position = new Vector3(5, 0, 0);
		showExplosive explosions = new GameObject("Explosions").AddComponent<showExplosive>();
		explosions.timedelay = new float[] { 2, 4, 6, 8, 10 };
		explosions.explosiveParticles = Many("Explosion", 5);
		new GameObject("UnityAds").AddComponent<AdvertisementTest>();
		Ads("level");
	}

	static void Ads(string place) {
		AdsControl ads = new GameObject("AdsControl").AddComponent<AdsControl>();
		ads.AdmobID_Android = place + "-interstitial";
		ads.BannerAdId_Android = place + "-banner";
	}

	/// <summary>
	/// The GameObject constructor adds the object to the scene already active, so the flag has to
	/// be set afterwards.
	/// </summary>
	static GameObject Make(string name, bool active) {
		GameObject made = new GameObject(name);
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Names count from 1: Many("Soldiers", 5) makes Soldiers1 to Soldiers5, all inactive.
	/// </summary>
	static GameObject[] Many(string name, int count) {
		return Enumerable.Range(1, count).Select(i => Make(name + i, false)).ToArray();
	}

	static UILabel Label(string name, string text) {
		UILabel label = new GameObject(name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}
}
