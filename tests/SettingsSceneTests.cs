/*
 * Runs the standalone settings scene: three clicks choose control, sound and difficulty, Alpha
 * reads a glow's opacity to tell which choice is lit, and the race loaded afterwards must use
 * those choices.
 */
using UnityEngine;
using Xunit;

public class SettingsSceneTests : Play
{
	static float Alpha(string glow) { return GameObject.Find(glow).guiTexture.color.a; }

	[Fact]
	public void ChoicesLightTheirGlowsAndTheRaceUsesThem()
	{
		Start("settings");
		// Picks button control, sound off and the difficulty whose glow sits at x 241; in the race
		// that gives top speed 7, silent music and steering by lane button.
		Do("click 760 140", "click 760 240", "click 770 330");
		Assert.Equal(1, Alpha("cont_button_glow"));
		Assert.Equal(0, Alpha("cont_accel_glow"));
		Assert.Equal(1, Alpha("soundoff_glow"));
		Assert.Equal(0, Alpha("soundon_glow"));
		Assert.Equal(241, GameObject.Find("diff_glow").guiTexture.pixelInset.x);
		Assert.StartsWith("scene showlogo", Do("click 500 430"));
		Do("load mainScene", "frames 260");
		Assert.Equal(7, GlobalDefinitions.TopSpeed);
		Assert.False(GameObject.Find("BgSound1").audio.isPlaying);
		Do("click 60 370");
		Assert.True(Until(() => GlobalDefinitions.goCar.transform.position.x == -9, 100));
	}
}
