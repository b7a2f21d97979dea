using UnityEngine;

/// <summary>
/// Fires automatically as soon as the player comes within range, with no button press.
/// </summary>
public abstract class ProximityEvent : EventScript {

	private PlayerMoveScript player;

	// Use this for initialization
	public void Start () {
		// Public so subclasses that declare their own Start can call it through base.Start().
		player = FindObjectOfType<PlayerMoveScript> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (isActivable (player))
			activate (player);
	}
}
