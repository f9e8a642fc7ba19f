// Stand-in for Unity's UnityEngine, not Unity itself: the application, keyboard input and saved settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isPlaying { get; internal set; } = true;

		// There is no browser here: the link is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			isPlaying = false;
		}
	}

	public enum KeyCode
	{
		None,
		Escape,
		I
	}

	public static class Input
	{
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		// The host presses a key: it reads as down and held during the next frame.
		public static void PressKey(KeyCode key)
		{
			keys.Add(key);
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			// True while held, unlike Unity, where only the pressing frame counts.
			return keys.Contains(key);
		}

		public static bool GetKeyDown(string name)
		{
			return keys.Contains(Enum.Parse<KeyCode>(name, true));
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}

	public class HideInInspector : Attribute
	{
	}
}
