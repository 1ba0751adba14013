/*
 * Checks the pause button and the paused panel's Resume, Restart and Menu buttons, on a level
 * built from Program.Hud alone. Pause builds the HUD, runs its Start and taps pause.
 */
using UnityEngine;
using Xunit;

public class HudTests : Level
{
	guicontroller hud;

	void Pause()
	{
		Build(() => hud = Program.Hud());
		Play(0.02f);
		Tap(959, 125);
	}

	[Fact]
	public void PauseStopsTimeHidesTheJoystickAndShowsThePanel()
	{
		// Set away from 1, so the check below shows that the HUD resets it.
		Time.timeScale = 0.5f;
		Build(() => hud = Program.Hud());
		Play(0.02f);
		Assert.Equal(1, Time.timeScale);
		Assert.True(hud.movejoystick.activeSelf);
		Assert.Contains("counter", Host.Drawn);

		Tap(959, 125);
		Assert.Equal(0, Time.timeScale);
		Assert.False(hud.movejoystick.activeSelf);
		Assert.Contains("gamepaused", Host.Drawn);
		Assert.Equal(new[] { "click" }, Heard(hud));
	}

	/// <summary>
	/// Restart rebuilds Test, so the builder assigns a new hud; Menu leaves the old hud with its
	/// joystick hidden.
	/// </summary>
	[Theory]
	[InlineData(322, false, "Test", false, true)]
	[InlineData(422, true, "Test", true, true)]
	[InlineData(522, true, "Menu", false, false)]
	public void ResumeRestartAndMenuFromThePausedPanel(float y, bool indicator, string level, bool reloaded, bool joystick)
	{
		Pause();
		var before = hud;
		Tap(512, y);
		Play(0.02f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(indicator, Host.IndicatorStarted);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(reloaded, before != hud);
		Assert.Equal(joystick, hud.movejoystick.activeSelf);
	}
}
