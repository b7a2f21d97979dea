/*
 * Marks the player as at the upper end of this staircase while inside the trigger, and stores this
 * object's name for ClimbDownStairs to find. Entering it during a climb ends the climb.
 */
using UnityEngine;

public class upStairsTrigger : MonoBehaviour 
{
	void OnTriggerEnter2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().isUpStairs = true;
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().stairsName = this.name;
		}
	}

	void OnTriggerExit2D(Collider2D collision)
	{
		if(collision.gameObject.name.Equals("Denis"))
		{
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().isUpStairs = false;
			GameObject.Find ("Denis").GetComponent<PlayerMoveScript>().stairsName = "";
		}
	}
}
