using UnityEngine;
using Xunit;

public class RoomTests {
	/// <summary>
	/// Index 0 plays the main theme and index 1 the room theme.
	/// </summary>
	static AudioSource[] music => Play.find<MusicManager> ("Music").GetComponents<AudioSource> ();
	static bool foregroundShown => Play.shown ("Room", 0);

	static void assertRoomTheme (string theme) {
		Assert.False (music [0].isPlaying);
		Assert.True (music [1].isPlaying);
		Assert.Equal (theme, music [1].clip.name);
	}

	[Fact]
	public void insideTheRoomItsForegroundHidesAndItsThemeReplacesTheMainTheme () {
		Play.from (2, "right 230");
		Assert.False (foregroundShown);
		assertRoomTheme ("room theme");
		Play.type ("right 200");
		Assert.True (foregroundShown);
		Assert.True (music [0].isPlaying);
		Assert.False (music [1].isPlaying);
	}

	[Fact]
	public void theActionQuietsTheLoudNeighbourAndReplacesTheRoomTheme () {
		Play.from (2, "right 230", "wait 30", "space 2");
		var maurice = Play.find<Animator> ("Maurice");
		Assert.False (maurice.GetBool ("doHeadBang"));
		Assert.True (maurice.GetBool ("playFlute"));
		Assert.True (Play.find<AudioSource> ("Maurice").isPlaying);
		assertRoomTheme ("flute theme");
	}

	[Fact]
	public void afterTheChangeLeavingBringsBackTheMainThemeAndEnteringPlaysTheNewOne () {
		Play.from (2, "right 230", "wait 30", "space", "right 200");
		Assert.True (music [0].isPlaying);
		Assert.False (music [1].isPlaying);
		// Walking back left re-enters the room after the change.
		Play.type ("left 100");
		assertRoomTheme ("flute theme");
	}

	[Fact]
	public void walkingNearPlaysTheProximitySoundOnce () {
		Play.from (2, "right 440", "left 100", "right 100");
		// Three passes near the bell must log its start only once.
		Assert.Single (Engine.log, line => line.EndsWith ("Bell: sound started: bell"));
	}
}
