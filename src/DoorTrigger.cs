/*
 * Drives a door's Animator: the "open" flag is set true when the object named in the checks enters
 * this trigger and false when it leaves.
 */
using UnityEngine;

public class DoorTrigger : MonoBehaviour 
{
	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			gameObject.GetComponent<Animator> ().SetBool ("open", true); 
		}
	}

	void OnTriggerExit2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			gameObject.GetComponent<Animator> ().SetBool ("open", false); 
		}
	}
}
