/*
 * On activation, resets the object's rotation to upright and finishes the event.
 */
using UnityEngine;

public class FlowerEvent : EventScript {
	public override void activate(PlayerMoveScript player){
		transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		finish ();
	}
}
