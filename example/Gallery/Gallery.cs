// Does Unity's part for the gallery: builds the scene in code, as the scene file would, with the objects that the scripts look up
// and the fields that the Inspector sets, runs frames, and passes on the visitor's commands, one a line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Gallery
{
	/// <summary>
	/// Maps each name given to Add to its object, so a command can name it; a later Add with the
	/// same name takes over the key.
	/// </summary>
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	/// <summary>
	/// Passed as the argument of every message Run sends, so a handler with one parameter gets the
	/// visitor's collider.
	/// </summary>
	static Collider playerCollider;

	static string[] artworks = { "WeltuntergangInBlau", "DownloadBreze", "FancyDrawings_1_01", "FancyDrawings_1_05", "FancyDrawings_1_10", "FancyDrawings_1_11", "CyberDuck", "RueRose", "Connectors", "Wiese", "SeeThisBeautifulImage012", "SeeThisBeautifulImage003", "Raustauchen", "PostapocalypticClown", "BuildHardBeta", "Lasersquirrel", "Nullreihe05", "PinkBunny", "gertraud" };
	static string[] apps = { "RalbemexApps", "gameIcon_OhNo", "gameIcon_TimeWastingMachine", "gameIcon_SpinAMelon", "gameIcon_OneLife", "gameIcon_Pushle", "gameIcon_Hardbroken", "gameIcon_ThrowDaPhone", "gameIcon_OneLifePlus", "gameIcon_OneFlight", "gameIcon_SqueakyToys", "gameIcon_Bananarium" };

	public static void Main()
	{
		Build();
		string line;
		// Stops at end of input, or once Application.isPlaying is false; PlayerLoop.Reset in Build
		// sets it true.
		while (Application.isPlaying && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	static GameObject Add(string name, string tag = "Untagged")
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		objects[name] = gameObject;
		return gameObject;
	}

	// An object that is seen, with its script.
	static T Add<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject gameObject = Add(name);
		gameObject.AddComponent<Renderer>();
		return gameObject.AddComponent<T>();
	}

	// Builds the scene afresh and runs its first frame. The visitor stands at (0, 0, 0), the door at (0, 0, 2), room 2's lights at (0, 3, 10) and (5, 3, 10).
	public static void Build()
	{
		// Must come first: Reset empties the list of all objects, so calling it after the new
		// objects are made would wipe them; it also sets game time back to zero.
		PlayerLoop.Reset();
		objects.Clear();
		AudioClip click = new AudioClip("click", 0.2f);
		AudioClip error = new AudioClip("error", 0.3f);

		// The Player tag lets a lookup by that tag find this object.
		playerCollider = Add("player", "Player").AddComponent<Collider>();

		OpenDoor door = Add("door").AddComponent<OpenDoor>();
		door.doorOBJ = Add("doorPanel");
		door.transform.position = door.doorOBJ.transform.position = new Vector3(0f, 0f, 2f);
		door.openDoorSFX = new AudioClip("openDoor", 1f);
		door.closeDoorSFX = new AudioClip("closeDoor", 1f);

		UIMenu menu = Add("UIMenu").AddComponent<UIMenu>();
		menu.uiMenuOBJ = Add("menuPanel");
		menu.uiMenu = menu.uiMenuOBJ.AddComponent<RectTransform>();
		menu.closeImage = Add("closeButton").AddComponent<Image>();
		menu.quitImageObj = Add("quitButton");
		menu.quitImage = menu.quitImageObj.AddComponent<Image>();

		InformationUI information = Add("InformationUI", "Information_UI_").AddComponent<InformationUI>();
		information.informationOBJ = Add("infoPanel");
		information.informationTextOBJ = information.informationOBJ.AddComponent<Text>();
		// Starts hidden, so Show reports it hidden until something activates it.
		information.informationOBJ.SetActive(false);

		Add("VideoLinks", "Video_Links_").AddComponent<VideoLinks_>();
		for (int i = 1; i <= 6; i++)
		{
			Add<VideoLinks>("video0" + i).clickSFX = click;
		}

		Add("AppIcons", "App_Icons_").AddComponent<AppIcons>();
		foreach (string name in apps)
		{
			AppIcon icon = Add<AppIcon>(name);
			icon.clickSFX = click;
			icon.errorSFX = error;
		}

		ChooseAppsPlatform platform = Add<ChooseAppsPlatform>("ChooseAppsPlatform");
		platform.clickSFX = click;
		platform.iosSign = Add("iosSign");
		platform.androidSign = Add("androidSign");
		// These two come from the plain Add, so they get their Renderers here, which lets Show
		// print their emission.
		platform.iosSign.AddComponent<Renderer>();
		platform.androidSign.AddComponent<Renderer>();

		Add<RalbemexWebsite>("RalbemexWebsite").clickSFX = click;
		foreach (string name in new[] { "SignTwitter", "SignYoutube" })
		{
			SignLinks sign = Add<SignLinks>(name);
			sign.signOBJ = sign.gameObject;
			sign.clickSFX = click;
		}
		Add<SignAnimation>("PulsingSign");
		foreach (string name in artworks)
		{
			Add<ImagesHighlight>(name);
		}

		GameObject[] lights = { Add("light1"), Add("light2") };
		for (int i = 0; i < lights.Length; i++)
		{
			lights[i].transform.position = new Vector3(5f * i, 3f, 10f);
			lights[i].AddComponent<Light>().intensity = 1f;
			lights[i].AddComponent<LightDistance>();
		}
		// Each zone is named after its tag, and both share one lights array, so either zone's
		// script changes the same two lights.
		foreach (string tag in new[] { "LightsRoom2_DistanceUp", "LightsRoom2_DistanceDown" })
		{
			GameObject zone = Add(tag, tag);
			zone.AddComponent<Collider>();
			zone.AddComponent<ChangeLights_Room2>().lightOBJS = lights;
		}

		// The first frame calls Start on the scripts of every active object and moves game time on
		// by one deltaTime.
		PlayerLoop.Frame();
	}

	// Carries out one command, then runs at least one frame.
	public static void Run(string line)
	{
		// Runs of spaces count as one, so "player  1 2 3" still has four words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A word that is not a number becomes NaN; "wait 0.1" gives NaN and 0.1.
		float[] numbers = Array.ConvertAll(words, word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : float.NaN);
		// For "show door" and for "door X" alike, name is "door"; any other word count gives "".
		string name = words.Length == 2 ? words[words[0] == "show" ? 1 : 0] : "";
		KeyCode key;
		// Key names ignore case, so "key escape" gives KeyCode.Escape; Frame clears pressed keys
		// at its end, so the press lasts only the frame run at 161.
		if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], true, out key))
		{
			Input.PressKey(key);
		}
		else if (words.Length == 2 && words[0] == "wait" && numbers[1] >= 0f)
		{
			// The frame at 161 is counted in advance, so a wait up to one deltaTime runs just that
			// frame, and "wait 0.1" runs about five frames of 0.02 s in all.
			for (float waited = Time.deltaTime; waited < numbers[1]; waited += Time.deltaTime)
			{
				PlayerLoop.Frame();
			}
		}
		else if (words.Length == 4 && words[0] == "player" && !float.IsNaN(numbers[1] + numbers[2] + numbers[3]))
		{
			// Reached only when all three coordinates parsed, since one NaN makes their sum NaN.
			objects["player"].transform.position = new Vector3(numbers[1], numbers[2], numbers[3]);
		}
		else if (words.Length != 2 || words[0] == "key" || words[0] == "wait")
		{
			// Also reached for an unknown key name or a negative or non-numeric wait, since those
			// lines fail the checks above.
			Console.WriteLine("Can't read: " + line);
		}
		else if (!objects.ContainsKey(name))
		{
			Console.WriteLine("No object is named " + name);
		}
		else if (words[0] == "show")
		{
			Console.WriteLine(Show(objects[name]));
		}
		else
		{
			// Any other word is a method name called on every script of the object, with the
			// player's collider for one-parameter methods; a name no script has does nothing.
			objects[name].SendMessage(words[1], playerCollider);
		}
		// Runs after every command, even one that printed an error.
		PlayerLoop.Frame();
	}

	// One line of what the screen shows of the object.
	static string Show(GameObject target)
	{
		string line = target.name + (target.activeSelf ? " active" : " hidden") + " position " + target.transform.position;
		Renderer renderer = target.GetComponent<Renderer>();
		Light light = target.GetComponent<Light>();
		Text text = target.GetComponent<Text>();
		Image image = target.GetComponent<Image>();
		RectTransform rectTransform = target.GetComponent<RectTransform>();
		if (renderer != null)
		{
			// A colour that was never set prints as the default Color.
			line += " emission " + renderer.material.GetColor("_EmissionColor");
		}
		if (light != null)
		{
			line += " intensity " + light.intensity.ToString("F3", CultureInfo.InvariantCulture);
		}
		if (text != null)
		{
			// Newlines are escaped to keep the output on one line, and null text prints as empty
			// quotes.
			line += " text \"" + text.text?.Replace("\n", "\\n") + "\"";
		}
		if (image != null)
		{
			line += " color " + image.color;
		}
		if (rectTransform != null)
		{
			line += " menu " + rectTransform.anchoredPosition;
		}
		return line;
	}
}
