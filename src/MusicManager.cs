/*
 * Switches between a main theme and room themes using two AudioSources on this object: the first
 * plays the main theme and the second plays rooms. Rooms call startRoomTheme while the player is
 * inside them, and Update returns to the main theme once the current room no longer holds the
 * player.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
	private Room currentRoom = null;
	public AudioClip ingameMainTheme;

	private AudioSource ingameAudioSource;
	private AudioSource roomAudioSource;

	void Start(){
		var audioSources = GetComponents<AudioSource> ();
		this.ingameAudioSource = audioSources [0];
		this.roomAudioSource = audioSources [1];


		this.ingameAudioSource.clip = ingameMainTheme;

		resumeIngameMainTheme ();
	}

	void Update(){
		if (currentRoom != null && !currentRoom.containsPlayer ()) {
			exitRoom ();
		}
	}

	private void resumeIngameMainTheme(){
		ingameAudioSource.Play ();
		if (roomAudioSource.isPlaying) {
			roomAudioSource.Pause ();
		}
	}

	public void startRoomTheme(Room room){
		// Rooms call this every frame, so a repeat call for the same room is ignored and its clip
		// does not restart.
		if (currentRoom != room){
			this.currentRoom = room;

			ingameAudioSource.Pause ();
			roomAudioSource.clip = room.roomTheme;
			roomAudioSource.Play ();
		}
	}

	public void exitRoom(){
		resumeIngameMainTheme ();

		roomAudioSource.Stop ();
		this.currentRoom = null;
	}
}
