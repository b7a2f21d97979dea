using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the example at a scene and types commands into it, as a user would.</summary>
static class Play {
	public static void from (int scene, params string[] commands) {
		Engine.log.Clear ();
		Game.start (scene);
		type (commands);
	}

	public static void type (params string[] commands) {
		foreach (var command in commands)
			Assert.True (Game.command (command), command);
	}

	public static bool logged (string text) {
		return Engine.log.Any (line => line.EndsWith (text));
	}

	public static T find<T> (string name) {
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static bool shown (string name, int child) {
		return GameObject.Find (name).transform.GetChild (child).gameObject.activeSelf;
	}
}
