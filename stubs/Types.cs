// A plain stand-in for the Unity engine's values, input, assets and the animator, audio and sprite
// components, written from what the scripts in src/ call. Assets are blank placeholders with a name.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public static Vector2 right => new Vector2 (1, 0);

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator - (Vector2 a, Vector2 b) => new Vector2 (a.x - b.x, a.y - b.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float sqrMagnitude => x * x + y * y + z * z;
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString () => FormattableString.Invariant ($"({x:0.00}, {y:0.00}, {z:0.00})");
	}

	/// <summary>Keeps the Euler angles it was made from; nothing here turns a rotation.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler (Vector3 euler) => new Quaternion { eulerAngles = euler };
		public override string ToString () => eulerAngles.ToString ();
	}

	public static class Mathf {
		public static float Abs (float f) => Math.Abs (f);
		public static float Sign (float f) => f >= 0 ? 1 : -1;
	}

	public enum KeyCode { Space, JoystickButton0, JoystickButton1 }

	/// <summary>Axes are held until the host changes them; presses last one frame.</summary>
	public static class Input {
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static readonly HashSet<string> pressed = new HashSet<string> ();

		/// <summary>
		/// An axis name the host never set gives 0 here, whereas Unity throws an ArgumentException
		/// for an axis not defined in its input settings.
		/// </summary>
		public static float GetAxis (string axisName) => axes.TryGetValue (axisName, out var value) ? value : 0;
		/// <summary>
		/// A button name not in the pressed set gives false here, whereas Unity throws for a button
		/// not defined in its input settings.
		/// </summary>
		public static bool GetButtonDown (string buttonName) => pressed.Contains (buttonName);
		public static bool GetKeyDown (KeyCode key) => pressed.Contains (key.ToString ());
	}

	public class Sprite : Object {
		public Sprite (string name) {
			this.name = name;
		}
	}

	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class HideInInspector : Attribute {
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public bool GetBool (string boolName) => bools.TryGetValue (boolName, out var value) && value;

		public void SetBool (string boolName, bool value) {
			if (GetBool (boolName) != value)
				Engine.write (name, "animator " + boolName + (value ? " = true" : " = false"));
			bools [boolName] = value;
		}

		/// <summary>
		/// This only writes a line; unlike Unity, it changes no animator state, so the stored bools
		/// stay as they were.
		/// </summary>
		public void Play (string stateName) {
			Engine.write (name, "animator plays " + stateName);
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		bool paused;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
			paused = false;
			Engine.write (name, "sound started: " + clip?.name);
		}

		public void Pause () {
			if (isPlaying)
				Engine.write (name, "sound paused: " + clip?.name);
			paused |= isPlaying;
			isPlaying = false;
		}

		public void Stop () {
			if (isPlaying || paused)
				Engine.write (name, "sound stopped: " + clip?.name);
			isPlaying = paused = false;
		}

		public void PlayOneShot (AudioClip oneShot) {
			Engine.write (name, "sound played once: " + oneShot?.name);
		}
	}

	public class SpriteRenderer : Behaviour {
		Sprite shown;
		public string sortingLayerName;

		public Sprite sprite {
			get => shown;
			set {
				if (shown != value)
					Engine.write (name, "sprite set: " + value?.name);
				shown = value;
			}
		}
	}
}
