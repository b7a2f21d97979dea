/*
 * Ends a carry: the carried object is placed at dropPosition and then hidden, and this object's
 * sprite becomes garbageClosed.
 */
using UnityEngine;

public class DropCadaverEvent : EventScript {
	public Vector2 dropPosition;
	public PickupCadaverEvent pickupEvent; 
	public Sprite garbageClosed;

	public override void activate(PlayerMoveScript player){
		pickupEvent.drop (dropPosition);
		finish ();
		pickupEvent.gameObject.SetActive(false);
		gameObject.GetComponent<SpriteRenderer> ().sprite = garbageClosed;
	}
}
