/*
 * Runs the example host through xUnit. Every check starts a fresh Program.Run from the Main scene,
 * so a test that looks at several moments replays the whole command list for each moment instead
 * of continuing. Level reaches GamePlay the way the menu does, with a level click and the
 * eight-second load, before the test's own commands run. Assertions read the scene left loaded
 * once the input runs out, through GameObject.Find, which sees only active objects, and through
 * the stub's static PlayerPrefs, Time, AudioListener and RCC_Settings; Play does not reset
 * RCC_Settings.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example host's scenes from typed commands, as a user does, then looks at the
// loaded scene's objects and at PlayerPrefs.
public class GameTests
{
	public GameTests()
	{
		// xUnit makes a new instance for each test, so each test starts with no saved progress and
		// levelNum reads its default of 1.
		PlayerPrefs.DeleteAll();
	}

	// A new start of the application: PlayerPrefs stay, the rest of its static state begins anew.
	static string Play(params string[] commands)
	{
		// Level complete, level fail and pause change these statics, so each run puts them back.
		Time.timeScale = 1;
		AudioListener.pause = false;
		Level_Complete.NextLevel = false;
		Engine.Quitting = false;
		StringWriter output = new StringWriter();
		// Output is captured so that tests can look for printed links and logged exceptions. It is
		// not restored afterwards.
		Console.SetOut(output);
		// Commands go in one per line. The run ends when they run out or when a script quits.
		Program.Run(new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	static string Level(int index, params string[] commands)
	{
		// Eighty frames of 0.1 s reach the level load, which 7.9 s does not. GamePlay loads in the
		// frame after the wait, so the commands that follow start as the level begins.
		return Play(new[] { "click onLevelClick " + index, "wait 8" }.Concat(commands).ToArray());
	}

	static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>
	/// False for a missing object and for an inactive one.
	/// </summary>
	static bool Active(string name) { return GameObject.Find(name) != null; }

	static string Painted(string name)
	{
		// The object must be active, because Find gives null otherwise. A disabled renderer reads
		// as null; otherwise the result is the texture name, or failing that the material name.
		Renderer renderer = Find(name).GetComponent<Renderer>();
		return renderer.enabled ? (renderer.material.mainTexture ?? (UnityEngine.Object)renderer.material).name : null;
	}

	[Fact]
	public void MenuButtonsSwapPanelsAndQuit()
	{
		// Each Play starts again at the menu, so back and no are checked after replaying the click
		// that opened the panel.
		Play("click OnPlay");
		Assert.True(Active("LevelSelectionPanel"));
		Assert.False(Active("MainMenuPanel"));
		Play("click OnPlay", "click BackFromLevels");
		Assert.True(Active("MainMenuPanel"));
		Assert.False(Active("LevelSelectionPanel"));
		Play("click OnExit");
		Assert.True(Active("QuitPanel"));
		Play("click OnExit", "click OnNo");
		Assert.False(Active("QuitPanel"));
		Assert.True(Active("MainMenuPanel"));
		// After OnYes quits, the OnPlay click is never read, so the level panel stays hidden.
		Play("click OnExit", "click OnYes", "click OnPlay");
		Assert.True(Engine.Quitting);
		Assert.False(Active("LevelSelectionPanel"));
	}

	[Fact]
	public void StoreLinksOpenTheStore()
	{
		string output = Play("click OnRateUs", "click MoreGames");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.tractorfarm&hl=en", output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Developer", output);
		// In GamePlay the rate link must end right after the id, with no further parameter, unlike
		// the menu's link.
		output = Level(0, "click OnRateUs");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.tractorfarm" + Environment.NewLine, output);
	}

	[Fact]
	public void LocksHideForUnlockedLevels()
	{
		// With nothing saved, only the first level's lock is hidden.
		Play();
		Assert.False(Active("Lock_1"));
		Assert.True(Active("Lock_2"));
		// A saved levelNum of 15 hides all fifteen locks.
		PlayerPrefs.SetInt("levelNum", 15);
		Play();
		Assert.All(Enumerable.Range(1, 15), i => Assert.False(Active("Lock_" + i)));
	}

	[Fact]
	public void LevelClickSavesTheIndexAndLoadsGamePlayAfterEightSeconds()
	{
		// Level index 4 is saved as given and maps to the fifth layout, Lev_5. After 79 frames the
		// loading panel is still up; the 80th frame loads GamePlay.
		Play("click OnPlay", "click onLevelClick 4", "wait 7.9");
		Assert.Equal(4, PlayerPrefs.GetInt("Level_num"));
		Assert.True(Active("LoadingPanel"));
		Assert.False(Active("LevelSelectionPanel"));
		Assert.False(Active("GamePlay"));
		Play("click OnPlay", "click onLevelClick 4", "wait 8");
		Assert.True(Active("GamePlay"));
		Assert.True(Active("Lev_5"));
	}

	[Fact]
	public void LevelSetupShowsTheLayoutLabelAndBanner()
	{
		// Times count from the start of the level. L1 hides after 1 s and Label_1 after 2 s, so at
		// 0.9 s both still show.
		Level(0, "wait 0.9");
		Assert.True(Active("Lev_1"));
		Assert.True(Active("Field_1"));
		Assert.True(Active("Label_1"));
		Assert.True(Active("L1"));
		Assert.Equal(Find("Start_Point_1").transform.position, Find("Player").transform.position);
		// Level 0 enables the plough pickup, while the plane's texture script stays disabled.
		Assert.True(Find("Garage_hall").GetComponent<pickhall>().enabled);
		Assert.False(Find("Fields_Plane").GetComponent<General_Texture_Change>().enabled);
		Level(0, "wait 1");
		Assert.False(Active("L1"));
		Assert.True(Active("Label_1"));
		Level(0, "wait 2");
		Assert.False(Active("Label_1"));
		Level(1);
		Assert.True(Find("Garage_Seeder").GetComponent<Pick_seeder>().enabled);
		Level(2);
		Assert.True(Find("Garage_Leveler").GetComponent<Pick_Leveler>().enabled);
		// Index 11 is the twelfth level, which uses the sugar cane trolley and the second start
		// point.
		Level(11);
		Assert.True(Active("Trolly_SugarCane"));
		Assert.True(Active("L12"));
		Assert.Equal(Find("Start_Point_2").transform.position, Find("Player").transform.position);
	}

	/// <summary>
	/// Levels 0 to 3 hitch at the back links and level 8 at the front links. The sprayer and the
	/// reaper have no arrow, hence null.
	/// </summary>
	[Theory]
	[InlineData(0, "Back_Links", "Garage_hall", "Tractor_hall", "Arrow_hall")]
	[InlineData(1, "Back_Links", "Garage_Seeder", "Tractor_Seeder", "Arrow_Seeder")]
	[InlineData(2, "Back_Links", "Garage_Leveler", "Tractor_Leveler", "Arrow_Leveler")]
	[InlineData(3, "Back_Links", "Garage_Sprayer", "Tractor_Sprayer", null)]
	[InlineData(8, "Front_Links", "Garage_Raper", "Tractor_Raper", null)]
	public void PickupAttachesTheImplementTwoSecondsAfterTheLinksTouch(int level, string links, string garage, string tractor, string arrow)
	{
		// Touching the links to the garage object attaches the implement 2 s later, not at 1.9 s.
		Level(level, "touch " + links + " " + garage, "wait 1.9");
		Assert.False(Active(tractor));
		Level(level, "touch " + links + " " + garage, "wait 2");
		Assert.True(Active(tractor));
		Assert.False(Active(garage));
		if (arrow != null)
			Assert.False(Active(arrow));
		// The player touching the garage object, instead of the links, attaches nothing.
		Level(level, "touch Player " + garage, "wait 2");
		Assert.False(Active(tractor));
	}

	[Fact]
	public void ArrowBlinksThroughItsThreeTextures()
	{
		// At 0.2 s the arrow still shows its starting material. From 0.3 s it steps through three
		// textures, one every 0.3 s, and at 1.2 s it is back on the first.
		Level(0, "wait 0.2");
		Assert.Equal("Arrow", Painted("Arrow_hall"));
		Level(0, "wait 0.3");
		Assert.Equal("a", Painted("Arrow_hall"));
		Level(0, "wait 0.6");
		Assert.Equal("b", Painted("Arrow_hall"));
		Level(0, "wait 0.9");
		Assert.Equal("c", Painted("Arrow_hall"));
		Level(0, "wait 1.2");
		Assert.Equal("a", Painted("Arrow_hall"));
	}

	[Fact]
	public void LinksGoDownOnLinkDownAndUpOnLeavingTheEntrance()
	{
		// Angles are compared exactly because the stub keeps them as set. The down angle depends
		// on the level: -90.19 for level 0 and -81.3 for level 1. Leaving the entrance raises the
		// back links to -60.87.
		Level(0, "click LinkDown");
		Assert.Equal(-90.19f, Find("Back_Links").transform.localRotation.eulerAngles.x);
		Level(1, "click LinkDown");
		Assert.Equal(-81.3f, Find("Back_Links").transform.localRotation.eulerAngles.x);
		Level(0, "click LinkDown", "touch Player Field_Entrance", "leave Player Field_Entrance");
		Assert.Equal(-60.87f, Find("Back_Links").transform.localRotation.eulerAngles.x);
		Level(9, "click LinkDown");
		Assert.Equal(31.6f, Find("Front_Links").transform.localRotation.eulerAngles.x);
		// On the reaper level, leaving the entrance hands the front links from the down script to
		// the up script, which ends them at -4.1.
		Level(8, "click LinkDown", "touch Player Field_Entrance", "leave Player Field_Entrance");
		Assert.False(Find("Front_Links").GetComponent<Rotate_Front_Links>().enabled);
		Assert.True(Find("Front_Links").GetComponent<Rotate_Front_Links_Up>().enabled);
		Assert.Equal(-4.1f, Find("Front_Links").transform.localRotation.eulerAngles.x);
		// With the sprayer, on level 3, LinkDown leaves the back links' script disabled.
		Level(3, "click LinkDown");
		Assert.False(Find("Back_Links").GetComponent<Links_Rotate>().enabled);
	}

	[Fact]
	public void FieldEntranceHoldsTheTractorOrStartsTheSprayerThenShowsTheFinish()
	{
		// Entering the field freezes the player and shows Instruction_2 for 1 s.
		Level(0, "touch Player Field_Entrance");
		Assert.Equal(RigidbodyConstraints.FreezePosition, Find("Player").GetComponent<Rigidbody>().constraints);
		Assert.True(Active("Instruction_2"));
		Level(0, "touch Player Field_Entrance", "wait 1");
		Assert.Equal(RigidbodyConstraints.None, Find("Player").GetComponent<Rigidbody>().constraints);
		Assert.False(Active("Instruction_2"));
		// The finish point appears at 41 s, not at 40.9 s, together with Instruction_3, which is
		// gone by 45 s.
		Level(0, "touch Player Field_Entrance", "wait 40.9");
		Assert.False(Active("Finish_Point_1"));
		Level(0, "touch Player Field_Entrance", "wait 41");
		Assert.True(Active("Finish_Point_1"));
		Assert.True(Active("Instruction_3"));
		Level(0, "touch Player Field_Entrance", "wait 45");
		Assert.False(Active("Instruction_3"));
		// The sprayer level instead switches the water shower on, shows the finish by 40 s and
		// leaves the player free. Leaving the entrance turns the shower off.
		Level(3, "touch Player Field_Entrance", "wait 40");
		Assert.True(Active("WaterShower"));
		Assert.True(Active("Finish_Point_1"));
		Assert.Equal(RigidbodyConstraints.None, Find("Player").GetComponent<Rigidbody>().constraints);
		Level(3, "touch Player Field_Entrance", "leave Player Field_Entrance");
		Assert.False(Active("WaterShower"));
	}

	[Fact]
	public void FieldWorkPaintsEachPatchByTool()
	{
		// Each tool is hitched first, with a touch and a 2 s wait, and then touched to patches. A
		// null result means the patch's renderer was never enabled.
		Level(0, "touch Back_Links Garage_hall", "wait 2", "touch Tractor_hall Plough_Patch");
		Assert.Equal("Field_Material", Painted("Plough_Patch"));
		Level(1, "touch Back_Links Garage_Seeder", "wait 2", "touch Tractor_Seeder Wheat_Patch", "touch Tractor_Seeder Corn_Patch",
			"touch Tractor_Seeder Rice_Patch", "touch Tractor_Seeder Level_Patch");
		Assert.Equal("Wheat_Sow_Material", Painted("Wheat_Patch"));
		Assert.Equal("Corn_Planting_Material", Painted("Corn_Patch"));
		Assert.Equal("Rice_Planting_Material", Painted("Rice_Patch"));
		// The seeder leaves the level patch unpainted.
		Assert.Null(Painted("Level_Patch"));
		// Watering on the sprayer level goes through WaterShower, which the entrance turns on. The
		// plane is not watered.
		Level(3, "touch Player Field_Entrance", "touch WaterShower Wheat_Patch", "touch WaterShower Corn_Patch",
			"touch WaterShower Rice_Patch", "touch WaterShower Fields_Plane");
		Assert.Equal("Wheat_Watering_Material", Painted("Wheat_Patch"));
		Assert.Equal("Corn_Watering_Material", Painted("Corn_Patch"));
		Assert.Equal("Rice_Watering_Material", Painted("Rice_Patch"));
		Assert.Null(Painted("Fields_Plane"));
		// The leveler paints its own patch and the plane. In the same level, the seeder sows the
		// plane.
		Level(3, "touch Back_Links Garage_Leveler", "wait 2", "touch Tractor_Leveler Level_Patch", "touch Tractor_Leveler Fields_Plane");
		Assert.Equal("Leveler_Material", Painted("Level_Patch"));
		Assert.Equal("Leveler_Material", Painted("Fields_Plane"));
		Level(3, "touch Back_Links Garage_Seeder", "wait 2", "touch Tractor_Seeder Fields_Plane");
		Assert.Equal("Wheat_Sow_Material", Painted("Fields_Plane"));
	}

	[Fact]
	public void ReaperHarvestsOnlyCorn()
	{
		// Only Crop_1 was touched. The player, although touched by the reaper as well, stays.
		Level(8, "touch Front_Links Garage_Raper", "wait 2", "touch Tractor_Raper Crop_1", "touch Tractor_Raper Player");
		Assert.False(Active("Crop_1"));
		Assert.True(Active("Crop_2"));
		Assert.True(Active("Player"));
	}

	[Theory]
	[InlineData(11, "Transport_SugarCane")]
	[InlineData(12, "Transport_Animals")]
	[InlineData(13, "Transport_Wood")]
	[InlineData(14, "Transport_Wheat")]
	public void TrolleyCarriesTheLevelsCargoToTheFinish(int level, string cargo)
	{
		// Each of levels 11 to 14 carries one cargo. Hitching the trolley shows only that cargo,
		// hides the trolley's arrow and shows the third finish point.
		Level(level, "touch Back_Links Field_trolly", "wait 2");
		Assert.True(Active("Tractor_trolly"));
		Assert.False(Active("Field_trolly"));
		Assert.False(Active("Arrow_Trolly"));
		Assert.Equal(new[] { cargo }, new[] { "Transport_SugarCane", "Transport_Animals", "Transport_Wood", "Transport_Wheat" }.Where(Active));
		Assert.True(Active("Finish_Point_3"));
		Assert.False(Active("Finish_Point_2"));
	}

	[Fact]
	public void LevelCompleteUnlocksFromTheNewestLevelFreezesTimeAndNextOpensLevels()
	{
		// Finishing the newest unlocked level raises levelNum by one. Level index 11 is level 12,
		// so 12 becomes 13.
		string[] finish = { "touch Back_Links Field_trolly", "wait 2", "touch Player Finish_Point_3", "wait 1" };
		PlayerPrefs.SetInt("levelNum", 12);
		Level(11, finish);
		Assert.Equal(13, PlayerPrefs.GetInt("levelNum"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("LevelCompletePanel"));
		Assert.False(Active("PlayPanel"));
		// With levelNum 14 the same finish changes nothing, and Next restores time and opens the
		// level list rather than the menu.
		PlayerPrefs.SetInt("levelNum", 14);
		Level(11, finish.Append("click OnNextLevelClick").ToArray());
		Assert.Equal(14, PlayerPrefs.GetInt("levelNum"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("LevelSelectionPanel"));
		Assert.False(Active("MainMenuPanel"));
		// On the last level, with all fifteen unlocked, Next must log no exception. Engine prints
		// each caught exception under its type name, which contains Exception.
		PlayerPrefs.SetInt("levelNum", 15);
		string output = Level(14, finish.Append("click OnNextLevelClick").ToArray());
		Assert.Equal(15, PlayerPrefs.GetInt("levelNum"));
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void LevelFailCountsDownAndShowsTheFailPanelAtZero()
	{
		// Level index 10 allows 80 s. The text reads 79 after 1 s, and the fail panel opens at 80
		// s, not at 79.9 s, and freezes time. Level index 14 allows 40 s.
		Level(10, "wait 1");
		Assert.Equal("79", Find("TimeText").GetComponent<UnityEngine.UI.Text>().text);
		Level(10, "wait 79.9");
		Assert.False(Active("Level_Fail_Panel"));
		Level(10, "wait 80");
		Assert.True(Active("Level_Fail_Panel"));
		Assert.False(Active("PlayPanel"));
		Assert.Equal(0, Time.timeScale);
		Level(14, "wait 39.9");
		Assert.False(Active("Level_Fail_Panel"));
		Level(14, "wait 40");
		Assert.True(Active("Level_Fail_Panel"));
	}

	[Fact]
	public void PauseResumeRestartAndHome()
	{
		// Pause sets timeScale to 0.0001, so the 5 s wait moves scripted time by only 0.0005 s.
		// Label_1, which hides after 2 s of play, therefore still shows.
		Level(0, "click OnPause", "wait 5");
		Assert.Equal(0.0001f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(Active("PausePanel"));
		Assert.False(Active("PlayPanel"));
		Assert.True(Active("Label_1"));
		Level(0, "click OnPause", "click OnResume", "wait 2");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(Active("PausePanel"));
		Assert.True(Active("PlayPanel"));
		Assert.False(Active("Label_1"));
		// Restart reloads the level, so the hitched plough is back in the garage. Home returns to
		// the menu. Both restore time and sound.
		Level(0, "touch Back_Links Garage_hall", "wait 2", "click OnPause", "click OnRestart");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(Active("Garage_hall"));
		Assert.False(Active("Tractor_hall"));
		Level(0, "click OnPause", "click OnHomeClick");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(Active("MainMenuPanel"));
		Assert.False(Active("GamePlay"));
	}

	[Fact]
	public void SteeringButtonCyclesArrowsTiltAndWheel()
	{
		// RCC_Settings keeps its values between runs, so the wheel flag is set here first. The
		// button then cycles through Tilt, Steer and back to Arrow, and the flags follow.
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
		Level(0, "click ChangeController");
		Assert.Equal("Tilt", Find("ChangeControllButton").GetComponent<UnityEngine.UI.Button>().image.sprite.name);
		Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
		Level(0, "click ChangeController", "click ChangeController");
		Assert.Equal("Steer", Find("ChangeControllButton").GetComponent<UnityEngine.UI.Button>().image.sprite.name);
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
		Level(0, "click ChangeController", "click ChangeController", "click ChangeController");
		Assert.Equal("Arrow", Find("ChangeControllButton").GetComponent<UnityEngine.UI.Button>().image.sprite.name);
		Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void SoundButtonsPauseAndResumeTheAudio()
	{
		// SoundOn mutes the audio and swaps the icons; SoundOff undoes both.
		Play("click SoundOn");
		Assert.True(AudioListener.pause);
		Assert.False(Active("SOundOn"));
		Assert.True(Active("SOundOff"));
		Play("click SoundOn", "click SoundOff");
		Assert.False(AudioListener.pause);
		Assert.True(Active("SOundOn"));
		Assert.False(Active("SOundOff"));
	}

	[Fact]
	public void BackKeyQuitsFromTheMenu()
	{
		// Escape in the menu quits, so the click after it is never read.
		Play("key escape", "click OnPlay");
		Assert.True(Engine.Quitting);
		Assert.False(Active("LevelSelectionPanel"));
	}
}
