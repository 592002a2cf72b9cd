/*
 * Drives the menu through Session: each test seeds prefs in the constructor's callback, starts the
 * player, then feeds tap and key commands by screen point and checks the printed output, how many
 * drawn GUI lines start with a given text, and the Unity statics the menu sets. On the main
 * screen, taps at x 100 pick rows by y: 100 for Start, 220 for settings, 380 for the store. On the
 * mode screen, y 100 is 1 Player and y 220 is 2 Players, and the level grids are tapped near y 60.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuStartRestoresSettingsAndOpensTheBanner()
	{
		Session game = new Session(() => PlayerPrefs.SetFloat("fog", 4));
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.NotNull(Session.Find("oyunalani(Clone)"));
		Assert.True(RenderSettings.fog);
		// A saved fog of 4 gives a density of 0.01 plus 4/300, about 0.02333, compared to five
		// decimal places.
		Assert.Equal(0.01f + 4f / 300, RenderSettings.fogDensity, 5);
		Assert.Contains("ad plug-in: AdMobReklamAc", game.output);

		// A fresh session with reklamlarsilindimi set to 1 starts without any ad plug-in call.
		game = new Session(() => PlayerPrefs.SetInt("reklamlarsilindimi", 1));
		Assert.DoesNotContain("ad plug-in", game.output);
	}

	[Fact]
	public void MainScreenLeadsToModeChoiceSettingsAndTheStore()
	{
		Session game = new Session();
		Assert.Contains("Button \"1 Player\"", game.Run("tap 100 100"));
		// Each step starts with escape to get back to the main screen, since tap 100 220 means 2
		// Players on the mode screen but the settings row on the main screen.
		Assert.Contains("Label \"Fog\"", game.Run("key escape", "tap 100 220"));
		Assert.Contains("open URL market://details?id=", game.Run("key escape", "tap 100 380"));
	}

	[Fact]
	public void ModeChoiceOpensBothLevelGrids()
	{
		Session game = new Session();
		game.Run("tap 100 100", "tap 100 100");
		// Drawn counts every line starting with Button, locked ones included: 24 on the one-player
		// grid against 18 on the two-player grid.
		Assert.Equal(24, Session.Drawn("Button"));
		game.Run("key escape", "tap 100 100", "tap 100 220");
		Assert.Equal(18, Session.Drawn("Button"));
	}

	[Fact]
	public void LevelGridNumbersTheUnlockedLevelsAndLoadsOnlyThose()
	{
		Session game = new Session(() => PlayerPrefs.SetInt("kacacik", 3));
		game.Run("tap 100 100", "tap 100 100");
		// With kacacik at 3, 21 of the 24 grid buttons draw locked, so levels 1 to 3 are open. Tap
		// 420 60 falls right of button 3's box, x 280 to 360, and loads nothing.
		Assert.Equal(21, Session.Drawn("Button [kilit]"));
		Assert.Contains("Button \"3\" (280, 36, 80, 80)", game.output);
		Assert.DoesNotContain("load level", game.Run("tap 420 60"));
		Assert.Contains("load level 3", game.Run("tap 300 60"));
	}

	[Fact]
	public void TwoPlayerGridUnlocksUpToTheSavedScene()
	{
		Session game = new Session(() => PlayerPrefs.SetString("kacacik2", "t5"));
		game.Run("tap 100 100", "tap 100 220");
		// kacacik2 at t5 leaves 13 of 18 buttons locked and five open; 560 60 loads t5, while 680
		// 60, further right, hits a locked one.
		Assert.Equal(13, Session.Drawn("Button [kilit]"));
		Assert.DoesNotContain("load level", game.Run("tap 680 60"));
		Assert.Contains("load level t5", game.Run("tap 560 60"));
	}

	[Fact]
	public void SettingsSliderAppliesFogLiveAndBackSavesIt()
	{
		Session game = new Session();
		// The slider tap at 420 160 gives fog 5 and applies it at once, yet the prefs file gets
		// the key only when the back button at 100 260 is tapped.
		game.Run("tap 100 220", "tap 420 160");
		Assert.True(RenderSettings.fog);
		Assert.Equal(0.01f + 5f / 300, RenderSettings.fogDensity, 5);
		Assert.False(PlayerPrefs.HasKey("fog"));
		Assert.Contains("Button \"Start\"", game.Run("tap 100 260"));
		Assert.Equal(5, PlayerPrefs.GetFloat("fog"));
		Assert.True(PlayerPrefs.HasKey("pixel"));
	}

	[Fact]
	public void FogIsOnOnlyAboveOne()
	{
		Session game = new Session(() => PlayerPrefs.SetFloat("fog", 1));
		Assert.False(RenderSettings.fog);
		// Tap 342 160, just right of 340, turns fog on; 340 puts the slider back where fog is off.
		game.Run("tap 100 220", "tap 342 160");
		Assert.True(RenderSettings.fog);
		game.Run("tap 340 160");
		Assert.False(RenderSettings.fog);
	}

	[Fact]
	public void BackKeyReturnsToMainAndQuitsFromMain()
	{
		Session game = new Session();
		game.Run("tap 100 100", "tap 100 100");
		// Escape from a grid returns to main and writes the pixel key; a second escape, from main,
		// quits.
		Assert.Contains("Button \"Start\"", game.Run("key escape"));
		Assert.True(PlayerPrefs.HasKey("pixel"));
		Assert.False(Application.quit);
		Assert.Contains("quit", game.Run("key escape"));
		Assert.True(Application.quit);
	}

	[Fact]
	public void SettingsAndProgressLastToTheNextStart()
	{
		Session game = new Session();
		game.Run("tap 100 220", "tap 420 160", "tap 100 260");
		game.Run("tap 100 100", "tap 100 100", "tap 60 60", "enter bay1", "enter bay2");
		// Fog is cleared by hand so that only Restart re-reading the saved prefs can turn it back
		// on; parking in bay1 and bay2 finished level 1, leaving 22 locked buttons.
		RenderSettings.fog = false;
		game.Restart();
		Assert.True(RenderSettings.fog);
		game.Run("tap 100 100", "tap 100 100");
		Assert.Equal(22, Session.Drawn("Button [kilit]"));
	}
}
