using UnityEditor;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void splashPlaysTheCoinAfterTwoSecondsThenLoadsTheMenuTwoSecondsLater () {
		Play.from (0, "wait 100");
		Assert.False (Play.logged ("Splash: sound played once: coin"));
		Play.type ("wait 1");
		Assert.True (Play.logged ("Splash: sound played once: coin"));
		Play.type ("wait 99");
		Assert.Null (GameObject.Find ("Menu"));
		Play.type ("wait 1");
		Assert.NotNull (GameObject.Find ("Menu"));
	}

	[Fact]
	public void clickingPlayLoadsTheLevel () {
		Play.from (1, "click Play");
		Assert.NotNull (GameObject.Find ("Denis"));
	}

	[Fact]
	public void clickingQuitStopsPlay () {
		Play.from (1, "click Quit");
		Assert.False (EditorApplication.isPlaying);
	}

	[Fact]
	public void joystickButtonZeroLoadsTheLevelAndButtonOneStopsPlay () {
		Play.from (1, "joy0");
		Assert.NotNull (GameObject.Find ("Denis"));
		Play.from (1, "joy1");
		Assert.False (EditorApplication.isPlaying);
		Assert.NotNull (GameObject.Find ("Menu"));
	}
}
