using System.Linq;
using UnityEngine;
using Xunit;

public class MinigameTests {
	static PlayerMoveScript denis => Play.find<PlayerMoveScript> ("Denis");
	static bool frozen => (Play.find<Rigidbody2D> ("Denis").constraints & RigidbodyConstraints2D.FreezePositionX) != 0;

	static string[] times (int count, params string[] commands) {
		return Enumerable.Repeat (commands, count).SelectMany (c => c).ToArray ();
	}

	[Fact]
	public void tenDownStrokesAndAnUpFixTheToiletForGood () {
		Play.from (2, "right 590", "wait 30");
		Assert.True (Play.shown ("WC", 0));
		Play.type ("down 2");
		Assert.True (frozen);
		Assert.True (Play.find<Animator> ("Denis").GetBool ("work"));
		Assert.True (Play.shown ("WC", 1));
		Play.type (times (9, "up", "down"));
		Play.type ("up");
		Assert.False (Play.find<WCIssue> ("WC").broken);
		Assert.False (Play.find<Animator> ("WC").GetBool ("broken"));
		Assert.False (Play.find<Animator> ("Denis").GetBool ("work"));
		Assert.False (Play.shown ("WC", 0) || Play.shown ("WC", 1));
		Play.type ("down");
		Assert.False (denis.isInPumpingAction);
	}

	[Fact]
	public void nineStrokesDoNotFixTheToilet () {
		Play.from (2, "right 590", "wait 30", "down 2");
		Play.type (times (8, "up", "down"));
		Play.type ("up");
		Assert.True (Play.find<WCIssue> ("WC").broken);
		Assert.True (denis.isInPumpingAction);
	}

	[Fact]
	public void fiveTurnsEachWayRepairTheLightForGood () {
		Play.from (2, "right 740", "wait 30", "space 2");
		Assert.True (Play.find<Animator> ("Denis").GetBool ("oraOra"));
		Assert.True (frozen);
		Assert.True (Play.shown ("Light", 1));
		Play.type (times (5, "down", "right", "up", "left"));
		Play.type (times (5, "up", "right", "down", "left"));
		Assert.False (Play.find<Animator> ("Light").enabled);
		Assert.Equal ("fixed light", Play.find<SpriteRenderer> ("Light").sprite.name);
		Assert.False (Play.find<Animator> ("Denis").GetBool ("oraOra"));
		Assert.False (Play.shown ("Light", 0) || Play.shown ("Light", 1));
		Play.type ("space 2");
		Assert.False (denis.isInFixingLightAction);
	}

	[Fact]
	public void aTurnInTheWrongDirectionDoesNotCount () {
		Play.from (2, "right 740", "wait 30", "space 2", "up", "right", "left");
		Assert.Equal (0, denis.turningCounter);
		Play.type ("down", "right", "up", "left");
		Assert.Equal (1, denis.turningCounter);
	}
}
