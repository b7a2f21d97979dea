/*
 * Base for interactive objects. On the player's action press, getEventScript returns the first
 * script that is unfinished, available and near, and that script's activate runs; finish marks it
 * done and unlocks nextScript.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class EventScript : MonoBehaviour {
	const int NEAR_DISTANCE = 4;
	public EventScript nextScript;
	public bool isAvailable = true;
	bool isFinished = false;

	public abstract void activate(PlayerMoveScript player);

	public static EventScript getEventScript(PlayerMoveScript player){
		var eventScripts = new List<EventScript> (FindObjectsOfType<EventScript> ());

		foreach (EventScript eventScript in eventScripts) {
			if (eventScript.isActivable (player))
				return eventScript;
		}

		return null;
	}

	protected virtual void finish(){
		isFinished = true;
		if (nextScript != null) {
			nextScript.isAvailable = true;

			var renderer = nextScript.GetComponent<SpriteRenderer> ();
			if (renderer != null) 
				renderer.enabled = true;

		}
	}

	protected bool isActivable(PlayerMoveScript player){
		// The squared distance is compared with 4, so the player must be under 2 units away; an
		// offset of (1.5, 1) gives 3.25, which qualifies.
		return !isFinished
		&& isAvailable
		&& (transform.position - player.transform.position).sqrMagnitude < NEAR_DISTANCE;
	}
}
