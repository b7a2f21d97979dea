// A plain stand-in for the Unity engine's scene loading and the editor's play mode, written from
// what the scripts in src/ call.
using System;
using UnityEngine;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>The scene list of the build settings: each entry builds its scene.</summary>
		public static Action[] scenes = { };
		internal static int requested = -1;

		/// <summary>Done at the end of the frame.</summary>
		public static void LoadScene (int sceneBuildIndex) {
			requested = sceneBuildIndex;
		}
	}
}

namespace UnityEditor {
	public static class EditorApplication {
		static bool playing;

		public static bool isPlaying {
			get => playing;
			set {
				if (playing != value)
					Engine.write ("Editor", value ? "play started" : "play stopped");
				playing = value;
			}
		}
	}
}
