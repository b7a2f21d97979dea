/*
 * Marks an area with its BoxCollider2D. While the player's collider touches it, the child named
 * Foreground is hidden, and if roomTheme is set the MusicManager is asked each frame to play it.
 */
using UnityEngine;
using System.Linq;


public class Room : MonoBehaviour {
	public AudioClip roomTheme;

	private BoxCollider2D roomCollider;
	private PlayerMoveScript player;
	private MusicManager musicManager;
	private GameObject foreground;


	void Start(){
		roomCollider = GetComponent<BoxCollider2D> ();
		player = FindObjectOfType<PlayerMoveScript> ();
		musicManager = FindObjectOfType<MusicManager> ();

		var children = GetComponentsInChildren<Transform>();
		// First throws if no child is named Foreground.
		foreground = children.Where(o => o.name.Equals("Foreground")).First().gameObject;
	}

	void Update(){
		bool containsPlayer = this.containsPlayer ();
		if (containsPlayer && foreground.activeSelf) {
			foreground.SetActive (false);
		} else if (!containsPlayer && !foreground.activeSelf) {
			foreground.SetActive (true);
		}

		if (roomTheme != null & containsPlayer) {
			musicManager.startRoomTheme (this);
		}
	}

	public bool containsPlayer() {
		return roomCollider.IsTouching(player.getCollider());
	}

	public void stopCustomMusic(){
		changeMusicTheme(null);
	}

	public void changeMusicTheme(AudioClip newAudioClip){
		// exitRoom clears the manager's current room first, so startRoomTheme does not skip this
		// room and the new clip starts.
		musicManager.exitRoom ();
		roomTheme = newAudioClip;
		musicManager.startRoomTheme (this);
	}
}
