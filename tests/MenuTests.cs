/*
 * Checks the menu's buttons on a level built from Program.Menu: Play loads GamePlay after a
 * one-second wait, More and Rate open store pages, and a tap between the buttons does nothing.
 * Each test first runs one frame, so the menu's Start plays its music.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Level
{
	[Fact]
	public void PlayLoadsTheGameOneSecondAfterTheClick()
	{
		// Set to 0, so the check below shows that the menu resets it to 1.
		Time.timeScale = 0;
		MenuScript menu = null;
		Build(() => menu = Program.Menu());
		Play(0.02f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { "menu music" }, Heard(menu));
		Assert.Contains("logo", Host.Drawn);

		Tap(512, 471);
		Assert.Equal(new[] { "menu music", "click" }, Heard(menu));
		// The tap frame plus 49 more leaves the wait 0.02 s short; the next frame ends it, and
		// GamePlay loads at that frame's end.
		Play(0.98f);
		Assert.Equal("Test", Application.loadedLevelName);
		Assert.False(Host.IndicatorStarted);
		Play(0.02f);
		Assert.True(Host.IndicatorStarted);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(297, 644, "https://play.google.com/store/apps/developer?id=Example+Games+Studio")]
	[InlineData(727, 644, "https://play.google.com/store/apps/details?id=com.example.angry.deer.revenge")]
	public void MoreAndRateOpenTheirStorePages(float x, float y, string page)
	{
		MenuScript menu = null;
		Build(() => menu = Program.Menu());
		Play(0.02f);
		Tap(x, y);
		Assert.Equal(new[] { page }, Host.Opened);
		Assert.Equal(new[] { "menu music", "click" }, Heard(menu));
	}

	[Fact]
	public void ATapBesideTheButtonsChangesNothing()
	{
		MenuScript menu = null;
		Build(() => menu = Program.Menu());
		Play(0.02f);
		// A point between the buttons.
		Tap(512, 560);
		// Two more seconds rule out any delayed load.
		Play(2);
		Assert.Equal("Test", Application.loadedLevelName);
		Assert.Empty(Host.Opened);
		Assert.Equal(new[] { "menu music" }, Heard(menu));
	}
}
