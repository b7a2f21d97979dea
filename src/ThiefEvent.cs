/*
 * Each activation punches and plays the next clip; the third hit hides the sprite and finishes the
 * event.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThiefEvent : EventScript {
	private const int HIT_TO_KILL = 2;

	private int hit = 0;
	private AudioSource audioSource;
	private SpriteRenderer spriteRenderer;
	public List<AudioClip> clips;

	void Start () {
		audioSource = GetComponent<AudioSource> ();
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}

	public override void activate(PlayerMoveScript player){
		player.punch ();

		// clips needs at least three entries, because hit reads 0, 1 and 2 here before it reaches
		// 3 and exceeds HIT_TO_KILL.
		var currentClip = clips [hit];
		hit++;
		audioSource.PlayOneShot (currentClip);

		if (hit > HIT_TO_KILL) {
			spriteRenderer.enabled = false;
			finish ();
		}
	}
}
