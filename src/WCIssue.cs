/*
 * Tracks whether a toilet is broken and shows hint children while the player object is in its
 * trigger. Child 0 shows while the toilet is broken and not being pumped, child 1 shows during
 * pumping, and neither shows once it is repaired or the player leaves. On entry, the player also
 * receives this object's name so the pumping methods can find it.
 */
using UnityEngine;

public class WCIssue : MonoBehaviour {

	public bool broken = true;

	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().isInFrontOfToilet = true;
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().wcName = this.name;
			
			if (this.broken) 
			{
				if (!GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().isInPumpingAction) 
				{
					transform.GetChild (0).gameObject.SetActive (true);
					transform.GetChild (1).gameObject.SetActive (false);
				} 
				else 
				{
					transform.GetChild (0).gameObject.SetActive (false);
					transform.GetChild (1).gameObject.SetActive (true);
				}

			} 
			
		}
	}

	/// <summary>
	/// Checked again every physics step while the player stays, so the hints follow the start of
	/// pumping and the repair made by stopPumpingWC.
	/// </summary>
	void OnTriggerStay2D(Collider2D trigger)
	{
		if(trigger.gameObject.name.Equals("Denis"))
		{
			if (this.broken) 
			{
				if (!GameObject.Find ("Denis").GetComponent<PlayerMoveScript> ().isInPumpingAction) 
				{
					transform.GetChild (0).gameObject.SetActive (true);
					transform.GetChild (1).gameObject.SetActive (false);
				} 
				else 
				{
					transform.GetChild (0).gameObject.SetActive (false);
					transform.GetChild (1).gameObject.SetActive (true);
				}
			} else 
			{
				transform.GetChild (0).gameObject.SetActive (false);
				transform.GetChild (1).gameObject.SetActive (false);
			}
		}
	}

	void OnTriggerExit2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().isInFrontOfToilet = false;
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().wcName = "";
			
			transform.GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).gameObject.SetActive (false);
		}
	}
}
