/*
 * On activation, switches the animator from head-banging to flute playing, gives the room a new
 * theme, plays this object's own sound and finishes.
 */
using UnityEngine;

public class MusicTooLoudMauriceEvent : EventScript {
	private Animator animator;

	public Room room;
	public AudioClip newAudioClip;
	private AudioSource audioSource;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
		audioSource = GetComponent<AudioSource> ();
	}

	public override void activate(PlayerMoveScript player){
		animator.SetBool ("doHeadBang", false);
		animator.SetBool ("playFlute", true);

		room.changeMusicTheme (newAudioClip);
		audioSource.Play ();

		finish ();
	}
}
