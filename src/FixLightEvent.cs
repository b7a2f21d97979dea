/*
 * Starts the player's light-repair game; when it ends, the player finds this object by name and
 * calls repair, which sets fixedSprite and finishes the event.
 */
using UnityEngine;

public class FixLightEvent : EventScript {
	public Sprite fixedSprite;

	public override void activate(PlayerMoveScript player){
		player.startFixingLight (this.name);
		player.lightName = this.name;
	}

	public void repair(){
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer> ();
		Animator animator = GetComponent<Animator> ();
		// Disabled first so the animation no longer overwrites the sprite set next.
		animator.enabled = false;
		spriteRenderer.sprite = fixedSprite;

		finish ();
	}
}
