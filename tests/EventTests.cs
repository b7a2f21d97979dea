using System.Linq;
using UnityEngine;
using Xunit;

public class EventTests {
	const string punch = "Denis: animator plays Punch";

	/// <summary>Walks left into reach of the n-th event from the start (flower, letter box, phone, thief, body, bin).</summary>
	static string[] toEvent (int n) {
		return new[] { "left " + (80 + 125 * (n - 1)), "wait 30" };
	}

	[Fact]
	public void theActionWithNoEventInReachPunches () {
		Play.from (2, "space 2");
		Assert.True (Play.logged (punch));
	}

	[Fact]
	public void theActionStraightensTheFlower () {
		Play.from (2, toEvent (1));
		Play.type ("space 2");
		Assert.Equal (0, GameObject.Find ("Flower").transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void anEventOutOfReachDoesNotFireAndDenisPunches () {
		Play.from (2, "left 40", "wait 30", "space 2");
		Assert.True (Play.logged (punch));
		Assert.Equal (30, GameObject.Find ("Flower").transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void aFinishedEventDoesNotFireAgain () {
		Play.from (2, toEvent (1));
		Play.type ("space 2");
		Assert.False (Play.logged (punch));
		Play.type ("space 2");
		Assert.True (Play.logged (punch));
	}

	[Fact]
	public void theActionFillsTheLetterBox () {
		Play.from (2, toEvent (2));
		Play.type ("space 2");
		Assert.Equal ("full letter box", Play.find<SpriteRenderer> ("LetterBox").sprite.name);
	}

	[Fact]
	public void thePhoneRingsEachTime () {
		Play.from (2, toEvent (3));
		Play.type ("space 2", "space 2");
		Assert.Equal (2, Engine.log.Count (line => line.EndsWith ("Phone: sound started: ring")));
	}

	[Fact]
	public void eachHitPlaysTheNextClipAndTheThirdMakesTheThiefVanish () {
		Play.from (2, toEvent (4));
		var thief = Play.find<SpriteRenderer> ("Thief");
		Play.type ("space 2", "space 2");
		Assert.True (thief.enabled);
		Play.type ("space 2");
		Assert.False (thief.enabled);
		Assert.Equal (new[] { "ouch", "aie", "argh" }, Engine.log.Where (line => line.Contains ("Thief: sound played once: ")).Select (line => line.Split (' ').Last ()));
		Assert.Equal (3, Engine.log.Count (line => line.EndsWith (punch)));
	}

	[Fact]
	public void theBodyIsCarriedToTheBinAndDroppedThere () {
		Play.from (2, toEvent (5));
		var body = GameObject.Find ("Body");
		var bin = Play.find<SpriteRenderer> ("Bin");
		Play.type ("space 2");
		Assert.Equal ("bag", body.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.True (bin.enabled);
		Play.type ("left 125", "wait 30");
		Assert.Equal (GameObject.Find ("Denis").transform.position, body.transform.position);
		Play.type ("space 2");
		Assert.False (body.activeSelf);
		Assert.Equal (new Vector3 (-30, 1, 0), body.transform.position);
		Assert.Equal ("closed bin", bin.sprite.name);
	}

	[Fact]
	public void theBinDoesNothingBeforeThePickup () {
		Play.from (2, toEvent (6));
		Play.type ("space 2");
		Assert.True (Play.logged (punch));
		Assert.Equal ("open bin", Play.find<SpriteRenderer> ("Bin").sprite.name);
	}
}
