/*
 * Drives the game's scripts through the scenes that Program builds and checks what they change:
 * menu state, preferences, level loading, level objects and ads. Each test steps frames with
 * Player.Step or Player.Run and sends button presses as messages to the menu object. It then reads
 * the console output captured in log.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// What the game's scripts do, each through the scenes that the start builds and the stand-in
/// frame loop, with the branches they rest on.
/// </summary>
public class GameTests {
	/// <summary>
	/// Collects everything written to the console, including Debug.Log output, so that Logs can
	/// slice out the lines of a single action.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test. Static values
	/// such as the picked region and the loaded level name are not cleared here.
	/// </summary>
	public GameTests() {
		Player.Reset();
		Advertisement.isSupported = true;
		Console.SetOut(log);
	}

	/// <summary>
	/// One frame runs Awake, Start and a first Update of the menu's scripts, including the ad
	/// controller.
	/// </summary>
	static missionController StartMenu() {
		missionController menu = Program.BuildMenu();
		Player.Step(1f / 60);
		return menu;
	}

	static void Press(missionController menu, params string[] buttons) {
		foreach (string button in buttons) {
			menu.gameObject.SendMessage(button);
		}
	}

	/// <summary>
	/// Single throws unless exactly one active component of the type exists, so calling this on its
	/// own checks that the object was built and is unique.
	/// </summary>
	static T Find<T>() where T : Component {
		return Object.FindObjectsOfType(typeof(T)).Cast<T>().Single();
	}

	/// <summary>
	/// Notes where the log ends, runs the action, then returns only the lines written after that
	/// point, dropping empty ones.
	/// </summary>
	string[] Logs(Action action) {
		int start = log.GetStringBuilder().Length;
		action();
		return log.ToString().Substring(start).Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	// What the menu shows: region labels, active scenery, buttons and soldiers, then where the terrains stand.
	static string Shown(missionController menu) {
		GameObject[] parts = new[] { menu.config, menu.scene, menu.water, menu.terrain2, menu.environmetArmy, menu.containerMission, menu.startButtonRgn, menu.lockImage }.Concat(menu.arrow).Concat(menu.missionSoilders).ToArray();
		// Terrain positions go after the bar, so a caller can compare the names alone by splitting
		// on " | ".
		return menu.regionNo.text + " " + menu.regionName.text + ": " + string.Join(" ", parts.Where(p => p.activeSelf).Select(p => p.name)) + " | " + menu.terrain1.transform.position + menu.terrain2.transform.position;
	}

	[Fact]
	public void MenuStartSeedsProgressRevealsLabelsAndLoopsMusic() {
		// A stored value must survive the seeding: Army city stays 3 while missing keys get 1.
		// That stored 3 is why three Region3 labels show.
		PlayerPrefs.SetInt("Army city", 3);
		missionController menu = StartMenu();
		Assert.Equal(1, PlayerPrefs.GetInt("palmIsland"));
		Assert.Equal(3, PlayerPrefs.GetInt("Army city"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockRgn"));
		Assert.Equal(new[] { true, false }, menu.Region1Lbl.Take(2).Select(l => l.activeSelf));
		Assert.Equal(new[] { true, true, true, false }, menu.Region3Lbl.Take(4).Select(l => l.activeSelf));
		Assert.True(menu.Region5Lbl[0].activeSelf);
		Assert.True(menu.audio.isPlaying && menu.audio.loop);
		Assert.Same(menu.introMusic, menu.audio.clip);
	}

	[Fact]
	public void MenuStartKeepsMutedMusicSilent() {
		PlayerPrefs.SetInt("music", 1);
		Assert.False(StartMenu().audio.isPlaying);
	}

	[Fact]
	public void RegionNavigationStepsToTheLastRegionAndBack() {
		// With regions 1 and 2 unlocked, regions 3 to 5 show the Lock.
		PlayerPrefs.SetInt("UnlockRgn", 2);
		missionController menu = StartMenu();
		string[] forward = new string[5];
		forward[0] = Shown(menu);
		for (int region = 1; region < 5; region++) {
			Press(menu, "ForwordButton");
			forward[region] = Shown(menu);
		}
		Assert.Equal(new[] {
			"REGION #01 PALM ISLAND: Config Scene Water StartButton ForwardArrow Soldiers1",
			"REGION #02 DEEP BLUE SEA: Water StartButton ForwardArrow BackArrow Soldiers2",
			"REGION #03 ARMY CAMP: Terrain2 ArmyCamp Lock ForwardArrow BackArrow Soldiers3",
			"REGION #04 CONTAINER YARD: Terrain2 ContainerYard Lock ForwardArrow BackArrow Soldiers4",
			"REGION #05 STORM OCEAN: Water Terrain2 Lock BackArrow Soldiers5"
		}, forward.Select(shown => shown.Split(" | ")[0]));
		// After the first PrevButton the menu is on region 4, index 3. Each step back is compared
		// with the forward snapshot at the same index, terrain positions included.
		for (int region = 3; region >= 0; region--) {
			Press(menu, "PrevButton");
			// Going back below region 3 leaves Terrain2 active, sunk to the water's depth as in region 5.
			Assert.Equal(forward[region], region < 2 ? Shown(menu).Replace(" Terrain2", "") : Shown(menu));
		}
	}

	[Fact]
	public void LevelPanelOpensForTheShownRegionAndCloses() {
		missionController menu = StartMenu();
		for (int region = 0; region < 5; region++) {
			Press(menu, "playMissionSelButton");
			Assert.False(menu.mainGui.activeSelf);
			// Only the panel of the region on show opens; the forward press after closing moves on
			// to the next region for the next round.
			Assert.Equal(Enumerable.Range(0, 5).Select(i => i == region), menu.regions.Select(r => r.activeSelf));
			Press(menu, "playMissionSelButtonRev", "ForwordButton");
			Assert.True(menu.mainGui.activeSelf);
			Assert.DoesNotContain(menu.regions, r => r.activeSelf);
		}
	}

	[Fact]
	public void EachLevelButtonRecordsItsRegionKeyAndLevel() {
		missionController menu = StartMenu();
		string[] keys = { "palmIsland", "Deep blue sea", "Army city", "Container yard", "Storm ocean" };
		for (int region = 1; region <= 5; region++) {
			for (int level = 1; level <= 8; level++) {
				// For example, Reg3Btn5 must set the region key Army city and level 5.
				Press(menu, "Reg" + region + "Btn" + level);
				Assert.Equal(keys[region - 1], missionController.SelectRegion);
				Assert.Equal(level, missionController.RegionLevel);
			}
		}
	}

	[Fact]
	public void LoadingShowsTheSpinnerAndLoadsTheLevel() {
		missionController menu = StartMenu();
		// No builder is registered for Main menu, so the load leaves nothing but kept objects and
		// no menu remains.
		Assert.Equal(new[] { "Activity indicator running (Large)", "Level loaded: Main menu" }, Logs(() => Press(menu, "loadMainMenu")));
		Assert.Empty(Object.FindObjectsOfType(typeof(missionController)));
		menu = StartMenu();
		Assert.Equal(new[] { "Activity indicator running (Large)", "Level loaded: Level1" }, Logs(() => Press(menu, "LoadGame")));
		Assert.Equal("Level1", Application.loadedLevelName);
		// Passes only if the Level1 builder ran and made exactly one spinning part.
		Find<rotate>();
	}

	[Fact]
	public void RotateSpinsAboutZAt3000DegreesASecond() {
		Program.BuildLevel();
		Transform part = Find<rotate>().transform;
		// The first frame also runs Start, and Update turns the part by 3000 × 0.01 = 30 degrees;
		// the next step adds 300, giving 330.
		Player.Step(0.01f);
		Assert.Equal(30, part.eulerAngles.z, 2);
		Player.Step(0.1f);
		Assert.Equal("(0.0, 0.0, 330.0)", part.eulerAngles.ToString());
	}

	[Fact]
	public void MachineGunKeepsTheTrucksYaw() {
		Program.BuildLevel();
		moveAsMachineGun gun = Find<moveAsMachineGun>();
		gun.transform.eulerAngles = new Vector3(10, 0, 5);
		// The gun takes the truck's yaw of 135 and keeps its own pitch and roll.
		Player.Step(1f / 60);
		Assert.Equal("(10.0, 135.0, 5.0)", gun.transform.eulerAngles.ToString());
		gun.AiTruit.transform.eulerAngles = new Vector3(0, 300, 0);
		Player.Step(1f / 60);
		Assert.Equal("(10.0, 300.0, 5.0)", gun.transform.eulerAngles.ToString());
	}

	[Fact]
	public void TriggerEntryCarriesBothBoatsWithTheMovingTarget() {
		Program.BuildLevel();
		trigger zone = Find<trigger>();
		// Sixty frames leave the target at the origin while its mover is off.
		Player.Run(1);
		Assert.Equal("(0.0, 0.0, 0.0)", zone.BoatTarget.transform.position.ToString());
		zone.gameObject.SendMessage("OnTriggerEnter", zone.SolBoat1.GetComponent<Collider>());
		Assert.Same(zone.BoatTarget.transform, zone.SolBoat2.transform.parent);
		// Sixty frames at 10 units a second move the target 10 along Z, and both boats follow it,
		// keeping their x of ±5.
		Player.Run(1);
		Assert.Equal("(-5.0, 0.0, 10.0)", zone.SolBoat1.transform.position.ToString());
		Assert.Equal("(5.0, 0.0, 10.0)", zone.SolBoat2.transform.position.ToString());
	}

	[Fact]
	public void EachExplosionStartsAfterItsOwnDelayFromStart() {
		Program.BuildLevel();
		GameObject[] effects = Find<showExplosive>().explosiveParticles;
		// The start's delays are 2, 4, 6, 8 and 10 s: one more effect shows every 2 s from 3 s on.
		Player.Run(1);
		// Each check falls 1 s after one delay and 1 s before the next, so frame rounding cannot
		// change the count.
		for (int shown = 1; shown <= 5; shown++) {
			Player.Run(2);
			Assert.Equal(Enumerable.Range(0, 5).Select(i => i < shown), effects.Select(e => e.activeSelf));
		}
	}

	[Fact]
	public void UnityAdsVideoShowsPausedTwentySecondsAfterStart() {
		Program.BuildLevel();
		// 19.9 s is 1194 frames, just short of the video. The next 0.2 s, 12 frames, crosses 20 s
		// and shows it, ending Finished.
		Assert.Contains("Unity Ads initialized for YOUR_UNITY_ADS_GAME_ID", Logs(() => Player.Run(19.9f)));
		Assert.Equal(new[] { "Unity Ads video shown, game paused", "Finished" }, Logs(() => Player.Run(0.2f)));
	}

	[Fact]
	public void UnityAdsAreNotInitializedOnAnUnsupportedPlatform() {
		// Set before the level is built, so its scripts see it on their first frame.
		Advertisement.isSupported = false;
		Program.BuildLevel();
		string[] logged = Logs(() => Player.Step(1f / 60));
		Assert.Contains("Platform not supported", logged);
		Assert.DoesNotContain(logged, line => line.StartsWith("Unity Ads initialized"));
	}

	[Fact]
	public void AdsControlPersistsAndShowsItsAds() {
		missionController menu = StartMenu();
		AdsControl ads = Find<AdsControl>();
		// Find's Single check after LoadGame shows the menu's controller is still there and the
		// level adds no second active one.
		Press(menu, "LoadGame");
		Player.Step(1f / 60);
		Assert.Same(ads, Find<AdsControl>());
		// The interstitial loaded during the menu's start is shown, closed, destroyed and loaded
		// again under the same unit id.
		Assert.Equal(new[] {
			"==== lvp AdsControl_showInterstitial",
			"Interstitial menu-interstitial shown",
			"HandleAdOpened event received",
			"HandleAdClosed event received",
			"Interstitial menu-interstitial destroyed",
			"==== lvp AdsControl_loadInterstitial 11",
			"Ad menu-interstitial loaded for test devices YOUR_TEST_DEVICE_ID",
			"HandleAdLoaded event received"
		}, Logs(ads.showInterstitial));
		Assert.Contains("Banner menu-banner shown at Bottom", Logs(ads.showBannerAd));
		// The second showBannerAd call logs that the first banner was destroyed.
		Assert.Contains("Banner menu-banner destroyed", Logs(ads.showBannerAd));
		Assert.Equal(new[] { "Banner menu-banner hidden" }, Logs(ads.hideBannerAd));
	}

	[Fact]
	public void FailedAdLoadsAreLoggedAndAnUnloadedInterstitialLoadsAgain() {
		// Built directly, the controller has no unit ids, so every load fails with the no ad unit
		// id message.
		AdsControl ads = new GameObject("AdsControl").AddComponent<AdsControl>();
		Player.Step(1f / 60);
		string failed = "HandleFailedToReceiveAd event received with message: no ad unit id";
		// Nothing was loaded, so nothing is shown; with no id, the destroy line has two spaces
		// before the failed reload.
		Assert.Equal(new[] { "==== lvp AdsControl_showInterstitial", "Interstitial  destroyed", "==== lvp AdsControl_loadInterstitial 11", failed }, Logs(ads.showInterstitial));
		Assert.Equal(new[] { "==== lvp AdsControl_showBannerAd", failed }, Logs(ads.showBannerAd));
	}
}
