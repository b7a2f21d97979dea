using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code as the engine would load them from the scene files; art and
/// sounds are blank placeholders with a name.
/// </summary>
public static class Scenes {
	public static void splash () {
		var splash = new GameObject ("Splash");
		splash.AddComponent<AudioSource> ();
		splash.AddComponent<FatypusMenu> ().coin = new AudioClip ("coin");
	}

	public static void menu () {
		new GameObject ("Menu").AddComponent<MenuSelectScript> ();
		new GameObject ("Play").AddComponent<LoadSceneOnClick> ();
		new GameObject ("Quit").AddComponent<QuitOnClick> ();
	}

	/// <summary>One long floor with its top at y = 0; Denis starts at x = 0.</summary>
	public static void level () {
		box (put ("Floor", 0, -0.5f), 200, 1, false).layer = LayerMask.NameToLayer ("Ground");

		var denis = put ("Denis", 0, 1);
		denis.layer = LayerMask.NameToLayer ("Foreground");
		denis.AddComponent<SpriteRenderer> ().sprite = new Sprite ("Denis");
		denis.AddComponent<Animator> ();
		denis.AddComponent<Rigidbody2D> ();
		box (denis, 1, 2, false);
		denis.AddComponent<PlayerMoveScript> ().groundCheck = put ("GroundCheck", 0, -0.1f, denis).transform;

		var door = box (put ("Door", 4, 1), 1, 2, true);
		door.AddComponent<Animator> ();
		door.AddComponent<DoorTrigger> ();

		var music = put ("Music", 0, 5);
		music.AddComponent<AudioSource> ();
		music.AddComponent<AudioSource> ();
		music.AddComponent<MusicManager> ().ingameMainTheme = new AudioClip ("main theme");

		var room = box (put ("Room", 10, 1.5f), 8, 3, true).AddComponent<Room> ();
		room.roomTheme = new AudioClip ("room theme");
		put ("Foreground", 10, 1.5f, room.gameObject).AddComponent<SpriteRenderer> ().sprite = new Sprite ("room wall");

		var maurice = put ("Maurice", 10, 1);
		maurice.AddComponent<Animator> ().SetBool ("doHeadBang", true);
		maurice.AddComponent<AudioSource> ().clip = new AudioClip ("flute");
		var loud = maurice.AddComponent<MusicTooLoudMauriceEvent> ();
		loud.room = room;
		loud.newAudioClip = new AudioClip ("flute theme");

		var bell = put ("Bell", 18, 1);
		bell.AddComponent<AudioSource> ().clip = new AudioClip ("bell");
		bell.AddComponent<ProximitySoundEvent> ();

		var toilet = box (put ("WC", 24, 1), 1, 2, true);
		toilet.AddComponent<Animator> ().SetBool ("broken", true);
		toilet.AddComponent<WCIssue> ();
		put ("WCHint", 24, 2.5f, toilet).SetActive (false);
		put ("WCPumping", 24, 2.5f, toilet).SetActive (false);

		var light = put ("Light", 30, 1);
		light.AddComponent<SpriteRenderer> ().sprite = new Sprite ("broken light");
		light.AddComponent<Animator> ();
		light.AddComponent<FixLightEvent> ().fixedSprite = new Sprite ("fixed light");
		put ("LightSecondTurns", 30, 2.5f, light).SetActive (false);
		put ("LightFirstTurns", 30, 2.5f, light).SetActive (false);

		put ("Flower", -5, 1).AddComponent<FlowerEvent> ().transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 30));

		var letterBox = put ("LetterBox", -10, 1);
		letterBox.AddComponent<SpriteRenderer> ().sprite = new Sprite ("empty letter box");
		letterBox.AddComponent<FullLetterBoxEvent> ().finalSprite = new Sprite ("full letter box");

		var phone = put ("Phone", -15, 1);
		phone.AddComponent<AudioSource> ().clip = new AudioClip ("ring");
		phone.AddComponent<RingRingEvent> ();

		var thief = put ("Thief", -20, 1);
		thief.AddComponent<AudioSource> ();
		thief.AddComponent<SpriteRenderer> ().sprite = new Sprite ("thief");
		thief.AddComponent<ThiefEvent> ().clips = new List<AudioClip> { new AudioClip ("ouch"), new AudioClip ("aie"), new AudioClip ("argh") };

		var body = put ("Body", -25, 1);
		body.AddComponent<SpriteRenderer> ().sprite = new Sprite ("body");
		var pickup = body.AddComponent<PickupCadaverEvent> ();
		pickup.bag = new Sprite ("bag");
		var bin = put ("Bin", -30, 1);
		var binRenderer = bin.AddComponent<SpriteRenderer> ();
		binRenderer.sprite = new Sprite ("open bin");
		binRenderer.enabled = false;
		var drop = bin.AddComponent<DropCadaverEvent> ();
		drop.isAvailable = false;
		drop.garbageClosed = new Sprite ("closed bin");
		drop.dropPosition = new Vector2 (-30, 1);
		drop.pickupEvent = pickup;
		pickup.nextScript = drop;

		// Stairs rising to the left at 45 degrees, from the floor to an upper floor with its top at y = 3.
		box (put ("StairsBottom", -36, 0.75f), 1, 1.5f, true).AddComponent<downStairsTrigger> ();
		box (put ("StairsTop", -39.55f, 3.95f), 1, 1.5f, true).AddComponent<upStairsTrigger> ();
		box (put ("UpperFloor", -44, 2.75f), 12, 0.5f, false).layer = LayerMask.NameToLayer ("Ground");
	}

	static GameObject put (string name, float x, float y, GameObject parent = null) {
		var placed = new GameObject (name);
		placed.transform.position = new Vector3 (x, y, 0);
		placed.transform.SetParent (parent?.transform);
		return placed;
	}

	static GameObject box (GameObject placed, float width, float height, bool trigger) {
		var collider = placed.AddComponent<BoxCollider2D> ();
		collider.size = new Vector2 (width, height);
		collider.isTrigger = trigger;
		return placed;
	}
}
