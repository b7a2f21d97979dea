using UnityEngine;
using Xunit;

public class MoveTests {
	/// <summary>
	/// Found anew on each use, so it never holds an object from an earlier start.
	/// </summary>
	static Transform denis => GameObject.Find ("Denis").transform;

	[Fact]
	public void walkingIsCappedAtMaxSpeedTurnsDenisAndStopsWhenLetGo () {
		Play.from (2, "right 30");
		Assert.True (denis.position.x > 0);
		Assert.InRange (Play.find<Rigidbody2D> ("Denis").velocity.x, 0.1f, PlayerMoveScript.maxSpeed);
		Assert.True (Play.find<Animator> ("Denis").GetBool ("walk"));
		Play.type ("left 5");
		Assert.True (denis.localScale.x < 0);
		Play.type ("wait 40");
		// Sampled after the stop has settled; no movement over the next ten frames means he stands
		// still.
		var x = denis.position.x;
		Play.type ("wait 10");
		Assert.Equal (x, denis.position.x);
		Assert.False (Play.find<Animator> ("Denis").GetBool ("walk"));
	}

	[Fact]
	public void afterAReloadDenisFacesTheWayHeWalks () {
		Play.from (2, "left 5");
		// Facing right after the second start shows the left turn of the first run is not carried
		// over.
		Play.from (2, "right 5");
		Assert.True (denis.localScale.x > 0);
	}

	[Fact]
	public void jumpLiftsDenisAndHeLandsAgain () {
		Play.from (2, "jump", "wait 10");
		Assert.True (denis.position.y > 1.5f);
		Play.type ("wait 60");
		// Back on the ground at y = 1, checked to two decimal places.
		Assert.Equal (1, denis.position.y, 2);
	}

	[Fact]
	public void jumpInTheAirDoesNothing () {
		Play.from (2, "jump", "wait 5");
		var rising = Play.find<Rigidbody2D> ("Denis").velocity.y;
		// Mid-air, a second jump must add no lift, so vertical speed keeps falling.
		Play.type ("jump", "wait 1");
		Assert.True (Play.find<Rigidbody2D> ("Denis").velocity.y < rising);
	}

	[Fact]
	public void stairsClimbUpToTheUpperFloorAndDownToTheLowerOne () {
		Play.from (2, "left 880", "wait 30", "up", "left 75", "wait 20");
		Assert.True (denis.position.x < -38);
		Assert.Equal (4, denis.position.y, 2);
		Play.type ("down", "right 60", "wait 30");
		Assert.True (denis.position.x > -37.5f);
		Assert.Equal (1, denis.position.y, 2);
	}

	[Fact]
	public void upOutsideTheStairsTriggersClimbsNothing () {
		Play.from (2, "up 10", "left 10");
		Assert.Equal (1, denis.position.y, 2);
		// Gravity still at 1 shows climbing was never entered.
		Assert.Equal (1, Play.find<Rigidbody2D> ("Denis").gravityScale);
	}

	[Fact]
	public void theDoorOpensWhileDenisIsInItAndClosesWhenHeLeaves () {
		Play.from (2, "right 90");
		Assert.True (Play.find<Animator> ("Door").GetBool ("open"));
		Play.type ("right 60");
		Assert.False (Play.find<Animator> ("Door").GetBool ("open"));
	}
}
