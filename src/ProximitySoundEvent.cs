/*
 * Plays this object's sound once, when the player first comes near, with no button press.
 */
using UnityEngine;

public class ProximitySoundEvent : ProximityEvent {
	AudioSource audioSource;

	// Use this for initialization
	void Start () {
		// ProximityEvent.Start is hidden by this Start, so it is called here to find the player
		// for the proximity check.
		base.Start ();
		audioSource = GetComponent<AudioSource> ();
	}

	public override void activate(PlayerMoveScript player){
		audioSource.Play ();
		finish ();
	}
}
