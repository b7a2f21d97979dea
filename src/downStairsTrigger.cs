/*
 * Marks the player as at the lower end of this staircase while inside the trigger, and stores this
 * object's name for ClimbUpStairs to find. Entering it during a climb ends the climb.
 */
using UnityEngine;

public class downStairsTrigger : MonoBehaviour 
{
	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().isDownStairs = true;
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().stairsName = this.name;
		}
	}

	void OnTriggerExit2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().isDownStairs = false;
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().stairsName = "";
		}
	}
}
