using System.Text.RegularExpressions;
using UnityEngine;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the start does: the scenes that it builds, run frame by frame.
/// </summary>
static class Play
{
	/// <summary>A first run: no saved data, screen 1280 x 720, in the given scene, before its first frame.</summary>
	public static void FirstRun(int scene, int memory = 2048)
	{
		File.Delete("PlayerPrefs.txt");
		Restart(scene, memory);
	}

	/// <summary>The application started again, with what it saved.</summary>
	public static void Restart(int scene, int memory = 2048)
	{
		Engine.Reset();
		SystemInfo.systemMemorySize = memory;
		Engine.sceneLoader = Scenes.Build;
		Engine.LoadLevel(scene);
	}

	public static void Tap(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseButtonDown = true;
		Engine.Frame();
	}

	public static void Key(KeyCode key)
	{
		Input.keysHeld.Add(key);
		Engine.Frame();
	}

	/// <summary>Taps the middle of the button that the last frame drew with this text.</summary>
	public static void Click(string text)
	{
		Match rect = Regex.Match(Drawn(text), @"\(x:([\d.]+), y:([\d.]+), width:([\d.]+), height:([\d.]+)\)");
		float[] r = Enumerable.Range(1, 4).Select(i => float.Parse(rect.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
		Tap(r[0] + r[2] / 2, Screen.height - (r[1] + r[3] / 2));
	}

	/// <summary>What the last frame drew with this text, or null.</summary>
	public static string Drawn(string text)
	{
		return GUI.drawn.FirstOrDefault(d => d.Contains("\"" + text + "\""));
	}

	public static T Get<T>(string name) where T : Component
	{
		return Engine.objects.Find(o => o.name == name).GetComponent<T>();
	}

	public static string Saved()
	{
		PlayerPrefs.Save();
		return File.ReadAllText("PlayerPrefs.txt");
	}
}
