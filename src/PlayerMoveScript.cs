/*
 * Moves the player and runs its mini-games. Update turns button presses into the jump and action
 * flags, and FixedUpdate consumes those flags together with the axes. FixedUpdate walks with a
 * capped speed, climbs stairs flagged by the stairs triggers, pumps a toilet flagged by WCIssue,
 * and turns a light started by FixLightEvent. It also activates a nearby EventScript, or punches
 * if none is near. Trigger scripts write the public flags and object names, and the mini-game
 * methods find their targets by those names with GameObject.Find.
 */
using UnityEngine;

public class PlayerMoveScript : MonoBehaviour
{
	[HideInInspector]
	public bool jump = false;

	/// <summary>
	/// Starts true with each player, as the sprite faces right until the first flip.
	/// </summary>
	public bool facingRight = true;

	/// <summary>
	/// Static fields are shared by all instances and are not set from the Inspector.
	/// </summary>
	public static float maxSpeed = 2f;
	public float moveForce = 365f;
	public static float jumpForce = 300f;
	public static float weight = 80f;

	public static float stairsHorizontalSpeed = 2f;
	public static float stairsVerticalSpeed = 2f;
	/// <summary>
	/// Set by the stairs triggers while the player is at the lower or upper end of a staircase;
	/// stairsName holds that trigger's object name.
	/// </summary>
	public bool isDownStairs = false;
	public bool isUpStairs = false;
	public string stairsName = "";

	public bool isInFrontOfToilet = false;

	/// <summary>
	/// In the toilet game, pumpingCounter counts down strokes and isInUpPumping records whether the
	/// stick last went up.
	/// </summary>
	public bool isInPumpingAction = false;
	public string wcName = "";
	public int pumpingCounter = 0;
	public bool isInUpPumping = true;

	/// <summary>
	/// In the light game, step 1 and step 2 are each five circles of the stick, and the four
	/// direction flags below hold the direction the stick last reached.
	/// </summary>
	public bool isInFixingLightAction = false;
	public bool isFixingLightStep1 = false;
	public bool isFixingLightStep2 = false;
	public int turningCounter = 0;

	public bool isInLeftState = false;
	public bool isInRightState = false;
	public bool isInUpState = false;
	public bool isInDownState = false;
	public string lightName = "";

	private bool grounded = false;	
	// Set by a press in Update, used by the next FixedUpdate.
	private bool action = false;
	private Animator anim;
	private Rigidbody2D rb2d;
	private bool isInStairs = false;

	private BoxCollider2D collider;

	public Transform groundCheck;

	void Awake () 
	{
		anim = GetComponent<Animator> ();
		rb2d = GetComponent<Rigidbody2D> ();
		collider = GetComponent<BoxCollider2D> ();
	}

	// Update is called once per frame
	void Update () 
	{
		// The player is grounded when the line from its position to groundCheck hits the Ground
		// layer, and a jump is queued only then.
		grounded = Physics2D.Linecast (transform.position, groundCheck.position, 1<<LayerMask.NameToLayer ("Ground"));   
		if (Input.GetButtonDown ("Jump") && grounded) 
		{
			jump = true;
		}
		if (Input.GetKeyDown (KeyCode.Space) || Input.GetButtonDown("Fire1")) 
		{
			action = true;
		}
	}
	
	void FixedUpdate()
	{
		float h = Input.GetAxis ("Horizontal");
		if (!this.isInStairs) 
		{
			// Force is added only while speed along the input direction is below maxSpeed. For
			// example, h = 1 at velocity 2.5 adds no push, and the clamp below cuts the speed to
			// 2.
			if (h * rb2d.velocity.x < maxSpeed) 
			{
				rb2d.AddForce (Vector2.right * h * moveForce);
			}

			if (Mathf.Abs (rb2d.velocity.x) > maxSpeed) 
			{
				rb2d.velocity = new Vector2 (Mathf.Sign (rb2d.velocity.x) * maxSpeed, rb2d.velocity.y);
			}
		}
		else //Denis is in stairs
		{
			// Reaching either stairs trigger during a climb ends it, because each climb method
			// clears the flag of the end it starts from.
			if (this.isUpStairs || this.isDownStairs) 
			{
				this.stopClimbStairs ();
			}
			else
			{
				if (h == 0) 
				{
					rb2d.velocity = new Vector2 (0, 0);
				} 
				else if (h > 0)  
				{
					// Right moves down the steps and left moves up, at a fixed speed with gravity
					// off.
					rb2d.velocity = new Vector2 (stairsHorizontalSpeed, -stairsVerticalSpeed);
				} 
				else if (h < 0) 
				{
					rb2d.velocity = new Vector2 (-stairsHorizontalSpeed, stairsVerticalSpeed);
				}
			}
		}

		if (jump) 
		{
			rb2d.AddForce (new Vector2 (0f, jumpForce));
			jump = false;
		}

		// A vertical axis beyond 0.2 at a stairs end starts the climb in that direction.
		if (Input.GetAxis ("Vertical") > 0.2 && this.isDownStairs) 
		{
			this.ClimbUpStairs (this.stairsName);
		}

		if (Input.GetAxis ("Vertical") < -0.2 && this.isUpStairs) 
		{
			this.ClimbDownStairs (this.stairsName);
		}

		// Pressing down in front of a toilet starts pumping; after that, pumpingWC reads the input
		// each step.
		if(isInFrontOfToilet && !isInPumpingAction)
		{
			if (Input.GetAxis ("Vertical") < 0) 
			{
				startPumpingWC (wcName);
			}
		}
		else if(isInPumpingAction)
		{
			pumpingWC ();
		}

		if(isInFixingLightAction)
			fixingLight (lightName);

		// The action press goes to the event returned by getEventScript, or becomes a punch when
		// none is in range; the walk animation is left unchanged on that step.
		if (action) 
		{
			action = false;
			var eventScript = EventScript.getEventScript (this);
			if(eventScript != null)
				eventScript.activate(this);
			else
				punch ();
		} 
		else 
		{
			if(h == 0)
			{
				anim.SetBool ("walk", false);
			}
			else
			{
				anim.SetBool ("walk", true);
			}
		}

		if((h > 0 && !facingRight) || (h<0 && facingRight))
			Flip ();
	}


	void Flip ()
	{
		// No turning during pumping or light fixing, so the pose stays toward the fixture.
		if (!isInPumpingAction && !isInFixingLightAction) 
		{
			facingRight = !facingRight;
			Vector3 theScale = transform.localScale;
			theScale.x *= -1;
			transform.localScale = theScale;
		}
	}

	/// <summary>
	/// Does nothing if no object has that name. Otherwise it moves the player to the Stairs layer,
	/// turns gravity off, faces left (up the steps) and snaps the player 0.4 right of the stairs
	/// object.
	/// </summary>
	void ClimbUpStairs(string stairsName){
		if (GameObject.Find (stairsName) != null) 
		{
			rb2d.velocity = new Vector2 (0, 0);

			this.gameObject.layer = LayerMask.NameToLayer ("Stairs");
			this.GetComponent<SpriteRenderer> ().sortingLayerName = "Stairs";
			this.isInStairs = true;
			this.isDownStairs = false;
			if(facingRight)
				Flip ();
			
			this.transform.position = new Vector3 (GameObject.Find (stairsName).transform.position.x + 0.4f, this.transform.position.y + 0.1f, this.transform.position.z);
			rb2d.gravityScale = 0;
		}
	}

	/// <summary>
	/// Works like ClimbUpStairs, but faces right (down the steps) and snaps 0.2 right with no
	/// vertical nudge.
	/// </summary>
	void ClimbDownStairs(string stairsName){
		if (GameObject.Find (stairsName) != null) 
		{
			rb2d.velocity = new Vector2 (0, 0);

			this.gameObject.layer = LayerMask.NameToLayer ("Stairs");
			this.GetComponent<SpriteRenderer> ().sortingLayerName = "Stairs";
			this.isInStairs = true;
			this.isUpStairs = false;
			if(!facingRight)
				Flip ();
			
			this.transform.position = new Vector3 (GameObject.Find (stairsName).transform.position.x + 0.2f, this.transform.position.y, this.transform.position.z);
			rb2d.gravityScale = 0;
		}
	}
			
	void stopClimbStairs()
	{
		this.gameObject.layer = LayerMask.NameToLayer ("Foreground");
		this.GetComponent<SpriteRenderer> ().sortingLayerName = "Foreground";
		this.isInStairs = false;
		rb2d.velocity = new Vector2 (0, 0);
		rb2d.gravityScale = 1;
	}

	/// <summary>
	/// Only a toilet whose WCIssue is still broken starts the game. The player is stopped, placed
	/// 0.2 right of it, frozen on X, and the counters are reset.
	/// </summary>
	void startPumpingWC(string WCName){
		if (GameObject.Find (WCName) != null && GameObject.Find (WCName).GetComponent<WCIssue>().broken) 
		{
			this.isInPumpingAction = true;
			anim.SetBool ("work", true);
			rb2d.velocity = new Vector2 (0, 0);
			this.transform.position = new Vector3 (GameObject.Find (WCName).transform.position.x + 0.2f, this.transform.position.y, this.transform.position.z);
			rb2d.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
			this.pumpingCounter = 0;
			this.isInUpPumping = true;
		}
	}

	/// <summary>
	/// A stroke is down, then up. After the tenth down press the counter reads 10, and the next up
	/// press ends the game.
	/// </summary>
	void pumpingWC(){
		if (isInUpPumping && Input.GetAxis ("Vertical") < 0) //Up to Down
		{
			this.isInUpPumping = false;
			this.pumpingCounter++;
		}
		else if (!isInUpPumping && Input.GetAxis ("Vertical") > 0) //Down to Up
		{
			print (pumpingCounter);
			this.isInUpPumping = true;
			if (this.pumpingCounter >= 10) 
			{
				stopPumpingWC (this.wcName);
			}
		}
	}

	/// <summary>
	/// Keeps rotation frozen but frees X, and marks the toilet repaired, which turns off its broken
	/// animation.
	/// </summary>
	void stopPumpingWC(string WCName){
		if (GameObject.Find (WCName) != null) 
		{
			this.isInPumpingAction = false;
			anim.SetBool ("work", false);
			rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
			GameObject.Find (WCName).GetComponent<WCIssue> ().broken = false;
			GameObject.Find (WCName).GetComponent<Animator> ().SetBool ("broken", false);
		}
	}

	/// <summary>
	/// Freezes the player beside the light and starts step 1 from the left direction; child 0 of
	/// the light is hidden and child 1 is shown.
	/// </summary>
	public void startFixingLight(string lightName){
		if (GameObject.Find (lightName) != null) 
		{
			this.isInFixingLightAction = true;
			this.isFixingLightStep1 = true;
			this.isFixingLightStep2 = false;
			anim.SetBool ("oraOra", true);
			rb2d.velocity = new Vector2 (0, 0);
			this.transform.position = new Vector3 (GameObject.Find (lightName).transform.position.x + 0.2f, this.transform.position.y, this.transform.position.z);
			rb2d.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
			this.turningCounter = 0;
			this.isInLeftState = true;
			GameObject.Find (lightName).transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find (lightName).transform.GetChild(1).gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Step 1 expects left, down, right, up, then left again; step 2 expects left, up, right, down,
	/// then left. Each return to left counts one turn, five turns end a step, and the else chain
	/// allows at most one transition per physics step.
	/// </summary>
	void fixingLight(string lightName){
		if (GameObject.Find (lightName) != null) 
		{
			if (this.isFixingLightStep1) 
			{
				if (this.isInLeftState && Input.GetAxis ("Vertical") < 0)
				{
					this.isInLeftState = false;
					this.isInDownState = true;
				} 
				else if (this.isInDownState && Input.GetAxis ("Horizontal") > 0)
				{
					this.isInDownState = false;
					this.isInRightState = true;
				}
				else if (this.isInRightState && Input.GetAxis ("Vertical") > 0)
				{
					this.isInRightState = false;
					this.isInUpState = true;
				}
				else if (this.isInUpState && Input.GetAxis ("Horizontal") < 0)
				{
					this.isInUpState = false;
					this.isInLeftState = true;
					this.turningCounter++;
					print (turningCounter);
					if (this.turningCounter >= 5) 
					{
						this.isFixingLightStep1 = false;
						this.isFixingLightStep2 = true;
						this.turningCounter = 0;
						GameObject.Find (lightName).transform.GetChild(0).gameObject.SetActive(true);
						GameObject.Find (lightName).transform.GetChild(1).gameObject.SetActive(false);
					}
				}
			} 
			else if (this.isFixingLightStep2) 
			{
				if (this.isInLeftState && Input.GetAxis ("Vertical") > 0)
				{
					this.isInLeftState = false;
					this.isInUpState = true;
				} 
				else if (this.isInUpState && Input.GetAxis ("Horizontal") > 0) //Right
				{
					this.isInUpState = false;
					this.isInRightState = true;
				}
				else if (this.isInRightState && Input.GetAxis ("Vertical") < 0)
				{
					this.isInRightState = false;
					this.isInDownState = true;
				}
				else if (this.isInDownState && Input.GetAxis ("Horizontal") < 0) //Left
				{
					this.isInDownState = false;
					this.isInLeftState = true;
					this.turningCounter++;
					print (turningCounter);
					if (this.turningCounter >= 5) 
					{
						stopFixingLight(lightName);
					}
				}
			}
		}
	}

	/// <summary>
	/// Releases the player, repairs the light through its FixLightEvent, and hides both of its
	/// children.
	/// </summary>
	void stopFixingLight(string lightName){
		if (GameObject.Find (lightName) != null) 
		{
			this.isInFixingLightAction = false;
			this.isFixingLightStep1 = false;
			this.isFixingLightStep2 = false;
			anim.SetBool ("oraOra", false);
			rb2d.constraints = RigidbodyConstraints2D.FreezeRotation;
			this.isInLeftState = false;
			GameObject.Find (lightName).GetComponent<FixLightEvent>().repair();
			GameObject.Find (lightName).transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find (lightName).transform.GetChild(1).gameObject.SetActive(false);
		}
	}

	public void punch(){
		anim.Play ("Punch");
	}
	/// <summary>
	/// Room uses this collider to test whether the player is inside.
	/// </summary>
	public Collider2D getCollider(){
		return collider;
	}
}
