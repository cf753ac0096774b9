/*
 * Clicks the menu's play and music buttons and the final bar's home button, checking which panels
 * show, the listener volume and the music icons.
 */
using UnityEngine;
using Xunit;

public class MenuTests : PlayerTest
{
	[Fact]
	public void PlayHidesTheMenuAndShowsTheFirstStage()
	{
		Run("click menu/play");
		Assert.False(Shown("menu"));
		Assert.True(Shown("wash"));
	}

	[Fact]
	public void MusicTogglesAndItsIconsFollowTheVolume()
	{
		Run("click menu/music");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shown("menu/music/off"));
		Run("click menu/music");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Shown("menu/music/off"));
		Assert.True(Shown("menu/music/on"));
	}

	[Fact]
	public void HomeLoadsLevelZeroAgain()
	{
		Run("click menu/play");
		// Home first opens the final panel and its bar, where the home button lives.
		Home();
		Assert.True(Shown("menu"));
		Assert.False(Shown("wash"));
		Assert.False(Shown("final"));
	}
}
