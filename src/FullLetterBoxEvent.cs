/*
 * On activation, swaps the sprite to finalSprite and finishes the event.
 */
using UnityEngine;

public class FullLetterBoxEvent : EventScript {

	private SpriteRenderer spriteRenderer;
	public Sprite finalSprite;
	
	public override void activate(PlayerMoveScript player){
		spriteRenderer = GetComponent<SpriteRenderer> (); 
		spriteRenderer.sprite = finalSprite;
		finish ();
	}
}
