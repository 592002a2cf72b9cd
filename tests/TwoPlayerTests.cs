/*
 * Plays the two-player mode, entered through Session.Into with the 2 Players tap, on a 480-wide
 * portrait screen. Touches give points with y counting up, while drawn textures report GUI rects
 * with y counting down, as touch 60 650 drawing a stick at 30 120 shows. At rest, truck1's stick
 * draws at 360 680 in the lower half and the other at 60 60 in the upper half. bay3 and bay4 park
 * truck1, bay5 and bay6 the second truck.
 */
using System;
using PreviewLabs;
using UnityEngine;
using Xunit;

public class TwoPlayerTests
{
	static Session TwoPlayer(Action save = null)
	{
		return Session.Into("tap 100 220", save);
	}

	[Fact]
	public void StartTurnsThePhoneAndSetsUpBothTrucks()
	{
		Session game = new Session();
		// timeScale is zeroed first so the assert after Start shows the level sets it back to 1.
		Time.timeScale = 0;
		game.Run("tap 100 100", "tap 100 220", "tap 60 60");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("ad plug-in: AdMobReklamKapat", game.output);
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		Assert.Equal(480, Screen.width);
		Assert.Equal(-1.5f, Session.Find("truck1").rigidbody.centerOfMass.y);
		Assert.Equal(-1.5f, Session.Find("truck2").rigidbody.centerOfMass.y);
		Assert.NotNull(Session.Find("oyunalani(Clone)"));
	}

	[Fact]
	public void EachStickDrivesItsTruckScaledByTheScreenWidth()
	{
		Session game = new Session();
		// On the 1280 by 720 screen the menu is reached with other tap points; after Start,
		// Screen.width reads 720, the portrait width, and the touches below are placed for that
		// width.
		game.Run("screen 1280 720", "tap 200 100", "tap 200 300", "tap 100 100");
		Assert.Equal(720, Screen.width);
		game.Run("touch began 63 1073", "wait 0");
		Assert.All(Session.Wheels("truck2"), w => Assert.Equal((15f, 30f), (w.steerAngle, w.motorTorque)));
		game.Run("touch began 657 171", "wait 0");
		Assert.All(Session.Wheels("truck1"), w => Assert.Equal((15f, 15f), (w.steerAngle, w.motorTorque)));
	}

	[Fact]
	public void SticksRestUntilTouchedAndRecentreOnReleaseInTheirHalf()
	{
		Session game = TwoPlayer();
		// Before any touch, both trucks have zero torque and brake and both sticks draw at rest.
		game.Run("wait 0");
		Assert.All(Session.Wheels("truck1"), w => Assert.Equal((0f, 0f), (w.motorTorque, w.brakeTorque)));
		Assert.All(Session.Wheels("truck2"), w => Assert.Equal((0f, 0f), (w.motorTorque, w.brakeTorque)));
		Assert.Contains("Texture [gaztopuz] (60, 60, 60, 60)", game.output);
		Assert.Contains("Texture [gaztopuz] (360, 680, 60, 60)", game.output);
		game.Run("touch began 60 650", "touch began 420 150", "wait 0");
		Assert.Equal(0, Session.Wheels("truck1")[0].brakeTorque);
		Assert.Equal(0, Session.Wheels("truck2")[0].brakeTorque);
		// Releasing at 100 100, in the lower half, recentres truck1's stick and brakes truck1 at
		// 135, while the other stick stays under the held touch at 60 650.
		game.Run("touch ended 100 100", "wait 0");
		Assert.Contains("Texture [gaztopuz] (30, 120, 60, 60)", game.output);
		Assert.Contains("Texture [gaztopuz] (360, 680, 60, 60)", game.output);
		Assert.Equal(135, Session.Wheels("truck1")[0].brakeTorque);
		game.Run("touch ended 300 700", "wait 0");
		Assert.Contains("Texture [gaztopuz] (60, 60, 60, 60)", game.output);
		Assert.Equal(135, Session.Wheels("truck2")[0].brakeTorque);
		// A cancelled touch counts as a release: the touch that cleared truck2's brake ends
		// cancelled and the brake is back at 135.
		game.Run("touch began 60 650", "touch canceled 60 650", "wait 0");
		Assert.Equal(135, Session.Wheels("truck2")[0].brakeTorque);
	}

	[Fact]
	public void PauseImageStopsTheGameUntilResumed()
	{
		Session game = TwoPlayer();
		// A touch at the centre, 240 400, opens the pause menu and sets timeScale to 0; tap 240
		// 200 resumes, 240 350 reloads t1 and 240 560 goes to Menu.
		Assert.Contains("Button \"Resume Game\"", game.Run("touch began 240 400"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Texture [gaztopuz]", game.Run("tap 240 200"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("load level t1", game.Run("touch began 240 400", "tap 240 350"));
		Assert.Contains("load level Menu", game.Run("touch began 240 400", "tap 240 560"));
	}

	[Fact]
	public void ParkingBothTrucksCompletesTheLevel()
	{
		Session game = TwoPlayer();
		// Once truck1 is parked, touching its half no longer lifts its brakes, the tick box covers
		// the lower half and only one stick draws.
		game.Run("touch began 240 600", "enter bay3", "enter bay4", "touch began 420 150", "wait 0");
		Assert.All(Session.Wheels("truck1"), w => Assert.Equal(135, w.brakeTorque));
		Assert.Contains("Box [tick] (0, 400, 480, 800)", game.output);
		Assert.Equal(1, Session.Drawn("Texture [gaztopuz]"));
		Assert.Contains("Button \"Next Level\"", game.Run("enter bay5", "enter bay6"));
		// kacacik2 holds the next scene name, t2, as soon as the level is done; on Next Level the
		// ad call comes before the load.
		Assert.Equal("t2", PlayerPrefs.GetString("kacacik2"));
		string next = game.Run("tap 240 200");
		Assert.True(next.IndexOf("ad plug-in: AdMobPatlat") < next.IndexOf("load level t2"));
	}

	[Fact]
	public void CompletionNeverLowersTwoPlayerProgress()
	{
		// Progress only rises: t1 moves to t2, while t5 stays, since finishing t1 is behind it.
		Session game = TwoPlayer(() => PlayerPrefs.SetString("kacacik2", "t1"));
		game.Run("enter bay3", "enter bay4", "enter bay5", "enter bay6");
		Assert.Equal("t2", PlayerPrefs.GetString("kacacik2"));
		game = TwoPlayer(() => PlayerPrefs.SetString("kacacik2", "t5"));
		game.Run("enter bay3", "enter bay4", "enter bay5", "enter bay6");
		Assert.Equal("t5", PlayerPrefs.GetString("kacacik2"));
	}
}
