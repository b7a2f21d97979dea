using System;
using System.Collections.Generic;
using System.Linq;
using UnityEditor;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does the engine's part (scene list, layers, frames, input, the menu's buttons) and
/// plays on typed commands, one a line.
/// </summary>
public static class Game {
	static readonly Dictionary<string, (string axis, float value)> sticks = new Dictionary<string, (string, float)> {
		["left"] = ("Horizontal", -1), ["right"] = ("Horizontal", 1), ["up"] = ("Vertical", 1), ["down"] = ("Vertical", -1)
	};
	static readonly Dictionary<string, string> presses = new Dictionary<string, string> {
		["jump"] = "Jump", ["fire"] = "Fire1", ["space"] = "Space", ["joy0"] = "JoystickButton0", ["joy1"] = "JoystickButton1"
	};
	/// <summary>What each menu button's On Click names.</summary>
	static readonly Dictionary<string, Action<GameObject>> onClick = new Dictionary<string, Action<GameObject>> {
		["Play"] = button => button.GetComponent<LoadSceneOnClick> ().LoadByIndex (2),
		["Quit"] = button => button.GetComponent<QuitOnClick> ().Quit ()
	};

	public static void Main () {
		start (0);
		string line;
		while (EditorApplication.isPlaying && (line = Console.ReadLine ()) != null) {
			if (!command (line))
				Console.WriteLine ("can't read: " + line);
			var denis = GameObject.Find ("Denis");
			if (denis != null)
				Console.WriteLine ("Denis at " + denis.transform.position);
		}
	}

	/// <summary>Fills the engine's settings as the game's project would, loads the scene and plays.</summary>
	public static void start (int scene) {
		SceneManager.scenes = new Action[] { Scenes.splash, Scenes.menu, Scenes.level };
		LayerMask.layers = new[] { "Default", "Ground", "Stairs", "Foreground" };
		Physics2D.IgnoreLayerCollision (LayerMask.NameToLayer ("Stairs"), LayerMask.NameToLayer ("Ground"));
		EditorApplication.isPlaying = true;
		Engine.load (scene);
	}

	/// <summary>Runs one typed command; false when the line can't be read.</summary>
	public static bool command (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries).ToList ();
		if (words.Count == 2 && words [0] == "click") {
			var button = GameObject.Find (words [1]);
			if (button == null || !onClick.ContainsKey (words [1]))
				return false;
			onClick [words [1]] (button);
			frames (1, new List<string> ());
			return true;
		}
		var count = 1;
		if (words.Count > 0 && int.TryParse (words [^1], out var number)) {
			count = number;
			words.RemoveAt (words.Count - 1);
		}
		if (count < 0 || !(words.SequenceEqual (new[] { "wait" }) || words.Count > 0 && words.All (w => sticks.ContainsKey (w) || presses.ContainsKey (w))))
			return false;
		frames (count, words);
		return true;
	}

	/// <summary>Holds the named axes for all the frames and presses the named buttons in the first.</summary>
	static void frames (int count, List<string> words) {
		Input.axes ["Horizontal"] = Input.axes ["Vertical"] = 0;
		foreach (var word in words.Where (sticks.ContainsKey))
			Input.axes [sticks [word].axis] += sticks [word].value;
		for (var i = 0; i < count && EditorApplication.isPlaying; i++) {
			if (i == 0)
				Input.pressed.UnionWith (words.Where (presses.ContainsKey).Select (w => presses [w]));
			Engine.step ();
		}
	}
}
