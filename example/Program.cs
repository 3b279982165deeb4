// Example host: does the engine's part. It builds the scenes "Main" and "GamePlay" (only the objects
// that the scripts reference or look up by tag, art as blank placeholders named after their fields),
// runs frames and turns typed commands into clicks, contacts, key presses and waiting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Kept in the order added: click picks the first shown script that declares the method, and Fill
/// goes through the scripts in this order.
/// </summary>
public static class Program
{
	/// <summary>
	/// Length of each frame that wait runs. Waits are rounded to whole frames, so wait 7.9 gives 79
	/// frames and wait 0.04 gives none.
	/// </summary>
	const float Step = 0.1f;
	// The loaded scene's objects by name, and its scripts.
	static Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
	static List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	public static void Main()
	{
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		// The scene builders run from Engine.Frame once LoadScene has marked their name.
		Engine.Scenes["Main"] = MainScene;
		Engine.Scenes["GamePlay"] = GamePlayScene;
		SceneManager.LoadScene("Main");
		// LoadScene only marks the scene, so this first frame builds Main and runs its Awake,
		// Start and Update.
		Engine.Frame(0);
		string line;
		// Input stops being read once a script calls Application.Quit, so commands after a quit
		// are dropped, as the back-key test shows.
		while (!Engine.Quitting && (line = input.ReadLine()) != null)
		{
			// Runs of spaces are dropped. An empty line gives no words and is reported as an
			// unknown command.
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			// A zero-length frame after every command lets a scene that the command asked for load
			// now, and lets Update see what the command changed.
			Engine.Frame(0);
		}
	}

	static void Command(string[] words)
	{
		string verb = words.Length > 0 ? words[0] : "";
		int number = 0;
		// click takes a method name and an optional whole number. With a third word that is not a
		// number, the line falls through to unknown command.
		if (verb == "click" && (words.Length == 2 || words.Length == 3 && int.TryParse(words[2], out number)))
		{
			// Picks the first script whose object is shown and whose own class declares a public
			// method by that name; inherited methods are not matched.
			MonoBehaviour script = scripts.FirstOrDefault(s => Shown(s.gameObject)
				&& s.GetType().GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
			// When a script is found, SendMessage reaches every component of its object and passes
			// the number, 0 if none was typed, only to methods that take a parameter, so click
			// onLevelClick 4 passes 4.
			if (script == null)
				Console.WriteLine("no button calls " + words[1]);
			else
				script.gameObject.SendMessage(words[1], number);
		}
		else if ((verb == "touch" || verb == "leave") && words.Length == 3)
		{
			// Both names must be active objects with a collider, as Contact checks.
			GameObject a = Contact(words[1]), b = Contact(words[2]);
			string message = verb == "touch" ? "OnTriggerEnter" : "OnTriggerExit";
			// If either is missing, Contact has already printed why and no message is sent.
			if (a != null && b != null)
			{
				// Each side gets the other's collider, first a then b, as in a trigger contact.
				a.SendMessage(message, b.GetComponent<Collider>());
				b.SendMessage(message, a.GetComponent<Collider>());
			}
		}
		else if (verb == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
		{
			// Frame advances time by Step times Time.timeScale, so while timeScale is 0.0001 a
			// wait barely moves scripted time.
			for (int i = 0; i < Math.Round(seconds / Step); i++)
				Engine.Frame(Step);
		}
		else if (verb == "key" && words.Length == 2 && words[1] == "escape")
		{
			// The press becomes the key-down of this frame, and the frame after the command
			// reports it as key-up.
			Engine.Press(KeyCode.Escape);
			Engine.Frame(0);
		}
		else if (verb == "show")
			Show();
		else
			Console.WriteLine("unknown command: " + string.Join(" ", words));
	}

	/// <summary>
	/// True only if the object is active and is the first active object with its name, because Find
	/// returns the first match.
	/// </summary>
	static bool Shown(GameObject go) { return GameObject.Find(go.name) == go; }

	static GameObject Contact(string name)
	{
		GameObject go = GameObject.Find(name);
		// Find gives null for a missing or inactive object, and the null-conditional sends that
		// case, like a missing collider, to the failure path.
		if (go?.GetComponent<Collider>() != null)
			return go;
		Console.WriteLine("no active object with a collider named " + name);
		return null;
	}

	static void Show()
	{
		// Skips hidden objects and any later object that repeats a name.
		foreach (GameObject go in made.Values.Where(Shown))
		{
			string line = go.name;
			Renderer renderer = go.GetComponent<Renderer>();
			if (renderer != null && renderer.enabled)
				line += " " + (renderer.material.mainTexture ?? (UnityEngine.Object)renderer.material).name;
			Text text = go.GetComponent<Text>();
			if (text != null)
				line += " \"" + text.text + "\"";
			Button button = go.GetComponent<Button>();
			if (button != null)
				line += " " + button.image.sprite.name;
			// Rotation is listed only for the two link objects.
			if (go.GetComponent<Links_Rotate>() != null || go.GetComponent<Rotate_Front_Links>() != null)
				line += " rotation " + go.transform.localRotation.eulerAngles;
			Console.WriteLine(line);
		}
		// levelNum reads 1 when unset, and Level_num reads 0.
		Console.WriteLine("Level_num " + PlayerPrefs.GetInt("Level_num") + ", levelNum " + PlayerPrefs.GetInt("levelNum", 1)
			+ ", timeScale " + Time.timeScale + ", pause " + AudioListener.pause);
	}

	static void MainScene()
	{
		// Frame has already emptied the engine's objects and coroutines. These host lists are
		// emptied too, so no names or scripts of the old scene remain.
		made.Clear();
		scripts.Clear();
		Add<MainMenuScript>(Obj("MainMenu"));
		Obj("MainMenuPanel");
		Obj("LevelSelectionPanel", false);
		Obj("LoadingPanel", false);
		Obj("QuitPanel", false);
		// One lock image a level; the lock script needs at least levelNum images.
		Add<Levels_Handler_Lock>(Obj("Levels")).LockImages = Enumerable.Range(1, 15).Select(i => Obj("Lock_" + i)).ToArray();
		Add<SoundManager>(Obj("Sound"));
		Obj("SOundOn");
		Obj("SOundOff", false);
		Add<StartAppBackPlugin>(Obj("BackPlugin"));
		Fill();
	}

	static void GamePlayScene()
	{
		made.Clear();
		scripts.Clear();
		GamePlay gamePlay = Add<GamePlay>(Obj("GamePlay"));
		// The level labels start hidden. Fields set by hand before Fill keep these values, because
		// Fill fills only null fields.
		gamePlay.Labels = Enumerable.Range(1, 5).Select(i => Obj("Label_" + i, false)).ToArray();
		// Fifteen levels, each with a Lev_ layout and an L marker, all hidden until the level's
		// setup shows one; level index 0 shows Lev_1 and L1.
		for (int i = 1; i <= 15; i++)
		{
			Obj("Lev_" + i, false);
			Obj("L" + i, false);
		}
		foreach (string name in new[] { "Field_1", "Field_2", "Field_3", "Corn", "Sun_Flower", "Wheat", "Trolly_Animals", "Trolly_Wood",
			"Trolly_SugarCane", "Trolly_Wheat", "Transport_Animals", "Transport_Wood", "Transport_SugarCane", "Transport_Wheat",
			"Tractor_trolly", "Instruction_2", "Instruction_3", "PausePanel", "Level_Fail_Panel", "LevelCompletePanel" })
			Obj(name, false);
		// Two distinct start points, so the tests can tell which one the player is placed on.
		Obj("Start_Point_1").transform.position = new Vector3(0, 0, 10);
		Obj("Start_Point_2").transform.position = new Vector3(60, 0, 10);
		Obj("PlayPanel");
		Add<BannerShow>(Obj("BannerShow"));
		Add<Level_Fail>(Obj("Level_Fail")).TimeText = Obj("TimeText").AddComponent<Text>();
		// The steering button starts on a sprite named Arrow, which the controller swaps.
		Button button = Obj("ChangeControllButton").AddComponent<Button>();
		button.image = button.gameObject.AddComponent<Image>();
		button.image.sprite = new Sprite { name = "Arrow" };
		Add<PlayUiController>(Obj("PlayUiController")).ChangeControllButton = button;

		// The player carries the Rigidbody whose constraints the tests read, and the script that
		// reacts to trigger contacts.
		GameObject player = Solid("Player", true, "player");
		player.AddComponent<Rigidbody>();
		Add<Enter_In_Field>(player);
		Solid("WaterShower", false, "Water_machine");
		Solid("Field_Entrance", true, "field_entrance");
		GameObject backLinks = Solid("Back_Links", true, "back_links");
		// Link scripts start disabled, so Engine.Frame gives them no Awake, Start or Update until
		// they are enabled; trigger messages still reach them.
		Add<Links_Rotate>(backLinks, false);
		Add<Links_Rotate_Up>(backLinks, false);
		// Set before Fill, which would otherwise look a GameObject field's object up in made under
		// the field's own name.
		gamePlay.frontLinks = Solid("Front_Links", false, "Front_Links");
		Add<Rotate_Front_Links>(gamePlay.frontLinks, false);
		Add<Rotate_Front_Links_Up>(gamePlay.frontLinks, false);
		for (int i = 1; i <= 3; i++)
			Add<Level_Complete>(Solid("Finish_Point_" + i, false));

		// Each pickup: the garage implement with its script, the tractor's own one and the arrow.
		Add<pickhall>(Solid("Garage_hall", true, "hall"), false).Arrow = Arrow("Arrow_hall");
		Solid("Tractor_hall", false, "hall");
		Add<Pick_seeder>(Solid("Garage_Seeder", true, "seeder"), false).Arrow = Arrow("Arrow_Seeder");
		Solid("Tractor_Seeder", false, "sow_machine");
		Add<Pick_Leveler>(Solid("Garage_Leveler", true, "leveler"), false).Arrow = Arrow("Arrow_Leveler");
		Solid("Tractor_Leveler", false, "leveler");
		Add<Pick_Sprayer>(Solid("Garage_Sprayer"));
		Solid("Tractor_Sprayer", false, "Water_machine");
		Add<Pick_Raper>(Solid("Garage_Raper"));
		Add<harvesting>(Solid("Tractor_Raper", false));
		Add<pick_Trolly>(Solid("Field_trolly")).Arrow = Arrow("Arrow_Trolly");

		// The field: the plane, one patch for each other field script, and two crops for the reaper.
		Add<General_Texture_Change>(Patch("Fields_Plane", "fields_plane"));
		Add<TextureChange>(Patch("Plough_Patch"));
		GameObject wheat = Patch("Wheat_Patch");
		Add<WheatSowTexture>(wheat);
		Add<Wheat_Watering_Textures>(wheat);
		GameObject corn = Patch("Corn_Patch");
		Add<Plant_Corn>(corn);
		Add<Corn_Watering>(corn);
		GameObject rice = Patch("Rice_Patch");
		Add<Plant_Rice>(rice);
		Add<Rice_Watering>(rice);
		Add<Leveler_Texturing>(Patch("Level_Patch"));
		Solid("Crop_1", true, "corn");
		Solid("Crop_2", true, "corn");
		Fill();
	}

	/// <summary>
	/// Registering by name overwrites any earlier entry of the same name in made, although both
	/// objects stay in the engine.
	/// </summary>
	static GameObject Obj(string name, bool active = true, string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		made[name] = go;
		return go;
	}

	static GameObject Solid(string name, bool active = true, string tag = "Untagged")
	{
		GameObject go = Obj(name, active, tag);
		// The collider makes the object usable with touch and leave.
		go.AddComponent<Collider>();
		return go;
	}

	static GameObject Patch(string name, string tag = "Untagged")
	{
		GameObject go = Solid(name, true, tag);
		// The renderer starts disabled, so the patch shows no art until a script paints it.
		go.AddComponent<Renderer>().enabled = false;
		return go;
	}

	static GameObject Arrow(string name)
	{
		GameObject go = Obj(name);
		// Each arrow starts on a material named Arrow, which Direction_Blink then changes.
		go.AddComponent<Renderer>().material = new Material { name = "Arrow" };
		Add<Direction_Blink>(go);
		return go;
	}

	static T Add<T>(GameObject go, bool enabled = true) where T : MonoBehaviour, new()
	{
		// Awake and Start run later, from Engine.Frame. Scenes are built at the start of a frame,
		// so that same frame runs them.
		T script = go.AddComponent<T>();
		script.enabled = enabled;
		scripts.Add(script);
		return script;
	}

	// Fills each script's empty public fields as the inspector would: an object by the field's name,
	// or art as a blank placeholder named after the field.
	static void Fill()
	{
		foreach (MonoBehaviour script in scripts)
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (field.GetValue(script) == null)
				{
					// A GameObject field takes the object of the same name and throws
					// KeyNotFoundException if there is none. Any other type is created with its
					// parameterless constructor.
					object value = field.FieldType == typeof(GameObject) ? made[field.Name] : Activator.CreateInstance(field.FieldType);
					// Created art is named after its field, so a field named Field_Material reads
					// as Field_Material in Show and in the tests.
					if (!(value is GameObject))
						((UnityEngine.Object)value).name = field.Name;
					field.SetValue(script, value);
				}
	}
}
