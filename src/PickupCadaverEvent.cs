/*
 * Once picked up, the object follows the player's position every frame until DropCadaverEvent
 * calls drop.
 */
using UnityEngine;

public class PickupCadaverEvent : EventScript {
	private bool isPickedUp = false;
	private PlayerMoveScript player;

	public Sprite bag;

	void Start(){
		// Cached for Update, because activate's player parameter shadows this field and is not
		// stored.
		player = FindObjectOfType<PlayerMoveScript> ();
	}

	public override void activate(PlayerMoveScript player){
		isPickedUp = true;
		gameObject.GetComponent<SpriteRenderer> ().sprite = bag;
		finish ();
	}

	public void drop(Vector2 dropPosition){
		transform.position = dropPosition;
		isPickedUp = false;
	}

	void Update(){
		if (isPickedUp)
			transform.position =  player.transform.position;
	}
}
