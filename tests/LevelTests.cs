/*
 * Drives whole levels through Session, typing the player's commands and checking what they print
 * and what they leave in the scene. Each command given to Run is followed by one frame, so a
 * series of touch commands spreads a gesture over several frames. "wait S" covers max(round(S ×
 * 64), 1) frames in all, so "wait 0" is one frame with no touch. Objects are looked up by the
 * names Scenes.Build gives them, and saved PlayerPrefs values are handed in through a save hook.
 */
using System;
using System.Linq;
using PreviewLabs;
using UnityEngine;
using Xunit;

public class LevelTests
{
	static Session Level(Action save = null)
	{
		return Session.Into("tap 100 100", save);
	}

	static T Script<T>(string name) where T : Component
	{
		return Session.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// Four frames: the touch begins, stays put for one frame, moves to the end point, then a frame
	/// with no touches follows. Inputs are cleared after every frame, so each step is seen once.
	/// </summary>
	static void Drag(Session game, float x0, float y0, float x1, float y1)
	{
		game.Run($"touch began {x0} {y0}", $"touch moved {x0} {y0}", $"touch moved {x1} {y1}", "wait 0");
	}

	[Fact]
	public void LevelStartSetsUpTruckFogAndTime()
	{
		// Fog and time are set the wrong way first, so the asserts prove that the level start sets
		// them itself.
		Session game = new Session(() => PlayerPrefs.SetFloat("fog", 4));
		RenderSettings.fog = false;
		Time.timeScale = 0;
		game.Run("tap 100 100", "tap 100 100", "tap 60 60");
		Assert.Equal(1, Time.timeScale);
		Assert.True(RenderSettings.fog);
		Assert.Equal(-1.5f, Session.Find("truck").rigidbody.centerOfMass.y);
		Assert.NotNull(Session.Find("oyunalani(Clone)"));
	}

	[Fact]
	public void BannerIsClosedOnlyOnScreensUnder481Wide()
	{
		Session game = new Session();
		// 480 and 481 sit on either side of the width limit. LandscapeLeft is already set, so the
		// screen command does not swap the sizes.
		Assert.Contains("ad plug-in: AdMobReklamKapat", game.Run("screen 480 320", "tap 60 40", "tap 60 40", "tap 30 30"));
		game = new Session();
		Assert.DoesNotContain("AdMobReklamKapat", game.Run("screen 481 320", "tap 60 40", "tap 60 40", "tap 30 30"));
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void PedalsDriveGearReversesAndBrakeHolds()
	{
		Session game = Level();
		WheelCollider[] wheels = Session.Wheels("truck");
		game.Run("touch began 700 50", "wait 0");
		Assert.All(wheels, w => Assert.Equal(57.5f, w.motorTorque));
		Assert.Contains("[vites2]", game.Run("touch began 700 300", "wait 0"));
		Assert.All(wheels, w => Assert.Equal(-57.5f, w.motorTorque));
		// The gas finger lifts in the gas zone while the brake is pressed, so the torque drops to
		// 0 and only the brake holds.
		game.Run("touch ended 700 50", "touch began 600 50", "wait 0");
		Assert.All(wheels, w => Assert.Equal(0, w.motorTorque));
		Assert.All(wheels, w => Assert.Equal(230, w.brakeTorque));
		game.Run("wheels 150 0");
		Assert.Equal(0.3f, Session.Find("truck").GetComponent<AudioSource>().pitch, 4);
	}

	[Fact]
	public void TorqueStopsAtTheRpmLimitsAndPedalsReleaseInTheirZoneOrWithTheirFinger()
	{
		Session game = Level();
		WheelCollider wheel = Session.Wheels("truck")[0];
		game.Run("touch began 700 50", "wheels 300 0");
		Assert.Equal(0, wheel.motorTorque);
		game.Run("wheels 299 0");
		Assert.Equal(57.5f, wheel.motorTorque);
		game.Run("touch began 700 300", "wheels -250 0");
		Assert.Equal(0, wheel.motorTorque);
		game.Run("wheels -249 0");
		Assert.Equal(-57.5f, wheel.motorTorque);
		// Finger 1 ends outside the reverse zone, and finger 0 holds reverse, so the torque stays.
		game.Run("touch ended 400 300 1", "wait 0");
		Assert.Equal(-57.5f, wheel.motorTorque);
		// The brake is held by finger 1. Ending finger 0 in the gas zone does not release it; only
		// ending at 600 50 does.
		game.Run("touch ended 700 50", "touch began 600 50 1", "touch ended 700 50", "wait 0");
		Assert.Equal(230, wheel.brakeTorque);
		game.Run("touch ended 600 50");
		Assert.Equal(0, wheel.brakeTorque);
		game.Run("touch began 700 50", "touch moved 400 300", "touch ended 400 300", "wait 0");
		Assert.Equal(0, wheel.motorTorque);
		// A cancelled touch releases the brake just as an ended one does.
		game.Run("touch began 600 50 2", "touch canceled 600 50 2", "wait 0");
		Assert.Equal(0, wheel.brakeTorque);
	}

	[Fact]
	public void SteeringWheelTurnsTheWheelsAndRecentres()
	{
		Session game = Level();
		Drag(game, 60, 200, 100, 230);
		// The drawn wheel turns 52.5, ten times the colliders' 5.25.
		Assert.All(Session.Wheels("truck"), w => Assert.Equal(5.25f, w.steerAngle, 4));
		Assert.Equal(5.25f, Session.Find("wheel left").transform.eulerAngles.y, 2);
		Assert.Contains("Texture [direksiyon] (0, 240, 240, 240) rotated 52.5", game.output);
		WheelCollider wheel = Session.Wheels("truck")[0];
		// "wait 1" is 64 frames, so the angle must settle at 0.05 within one second and then stay
		// there.
		game.Run("touch ended 100 230", "wait 1");
		Assert.Equal(0.05f, wheel.steerAngle, 4);
		game.Run("wait 0");
		Assert.Equal(0.05f, wheel.steerAngle, 4);
		Drag(game, 60, 200, 100, 230);
		game.Run("touch moved 400 300", "touch ended 400 300", "wait 1");
		Assert.Equal(0.1f, wheel.steerAngle, 4);
	}

	[Fact]
	public void ClockwiseDragRaisesTheAngleInEveryQuadrantUpToOneTurn()
	{
		Session game = Level();
		WheelCollider wheel = Session.Wheels("truck")[0];
		float[][] clockwise = { new float[] { 60, 180, 70, 190 }, new float[] { 180, 180, 190, 170 }, new float[] { 60, 60, 50, 70 }, new float[] { 180, 60, 170, 50 } };
		foreach (float[] drag in clockwise)
		{
			float before = wheel.steerAngle;
			Drag(game, drag[0], drag[1], drag[2], drag[3]);
			Assert.True(wheel.steerAngle > before);
		}
		for (int i = 0; i < 3; i++)
		{
			Drag(game, 10, 130, 110, 230);
		}
		// Three long clockwise drags pass the upper limit and six counter-clockwise ones pass the
		// lower, so the angle holds at ±36.
		Assert.Equal(36, wheel.steerAngle);
		for (int i = 0; i < 6; i++)
		{
			Drag(game, 110, 230, 10, 130);
		}
		Assert.Equal(-36, wheel.steerAngle);
	}

	[Fact]
	public void DragOutsideTheControlsTurnsTheCameraWithinItsPitchLimits()
	{
		Session game = Level();
		Transform sphere = Session.Find("sphere").transform;
		game.Run("touch began 400 300", "touch moved 600 300");
		// A 200-pixel sideways drag turns the camera sphere 100 degrees.
		Assert.Equal(100, Session.Find("kamerakuresi").transform.localEulerAngles.y, 2);
		game.Run("touch moved 600 420");
		Assert.Equal(10, sphere.eulerAngles.x, 2);
		game.Run("touch moved 600 200");
		Assert.Equal(70, sphere.eulerAngles.x, 2);
		// The truck is moved by hand because the stub simulates no physics.
		Session.Find("truck").transform.position = new Vector3(3, 0.6f, 4);
		game.Run("wait 0");
		Assert.Equal(3, Session.Find("kure").transform.position.x);
	}

	[Fact]
	public void CountdownEndsTheLevelOnceAtZero()
	{
		Session game = Level();
		GUIText countdown = Script<GUIText>("countdown");
		game.Run("wait 1");
		// 64 frames of 1/64 s make one second of scaled time for the countdown.
		Assert.Equal("59", countdown.text);
		Assert.Contains("Label \"Time is Over\"", game.Run("wait 60"));
		Assert.Equal("", countdown.text);
		// Five more seconds past zero must leave the text empty, so the end is not triggered
		// twice.
		Assert.Contains("Label \"Time is Over\"", game.Run("wait 5"));
		Assert.Equal("", countdown.text);
		Assert.Contains("load level 1", game.Run("tap 300 100"));
		Assert.Contains("load level Menu", game.Run("wait 61", "tap 300 220"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumed()
	{
		Session game = Level();
		Assert.Contains("Button \"Resume Game\"", game.Run("tap 30 30"));
		Assert.Equal(0, Time.timeScale);
		game.Run("wait 2");
		// With timeScale 0 Player.Frame gives a deltaTime of 0, so InvokeRepeating timers do not
		// advance and the text stays "60".
		Assert.Equal("60", Script<GUIText>("countdown").text);
		Assert.DoesNotContain("Resume Game", game.Run("tap 300 100"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("load level 1", game.Run("tap 30 30", "tap 300 220"));
		Assert.Contains("load level Menu", game.Run("tap 30 30", "tap 300 340"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ParkingInBothBaysCompletesTheLevel()
	{
		Session game = Level();
		// The two enter commands add two frames to the 192 of "wait 3", still shown as 3 seconds.
		Assert.Contains("Label \"COMPLETED IN 3 SECONDS\"", game.Run("wait 3", "enter bay1", "enter bay2"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
		string next = game.Run("tap 300 100");
		// LoadLevel only records the level, and the swap happens at the end of the frame, so the
		// ad call prints first.
		Assert.True(next.IndexOf("ad plug-in: AdMobPatlat") < next.IndexOf("load level 2"));
		Assert.Equal("2", Application.loadedLevelName);
	}

	[Fact]
	public void CompletionNeedsBothBaysAndNeverLowersProgress()
	{
		Session game = Level();
		Assert.DoesNotContain("COMPLETED", game.Run("enter bay1", "exit bay1", "enter bay2"));
		// Progress is raised from 1 to 2, but a stored 5 is kept.
		game = Level(() => PlayerPrefs.SetInt("kacacik", 1));
		game.Run("enter bay1", "enter bay2");
		Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
		game = Level(() => PlayerPrefs.SetInt("kacacik", 5));
		game.Run("enter bay1", "enter bay2");
		Assert.Equal(5, PlayerPrefs.GetInt("kacacik"));
		game = Level(() => PlayerPrefs.SetInt("reklamlarsilindimi", 1));
		Assert.DoesNotContain("ad plug-in", game.Run("enter bay1", "enter bay2", "tap 300 100"));
	}

	[Fact]
	public void CrashShowsCrashedAndStopsDriving()
	{
		Session game = Level();
		Assert.Contains("Label \"CRASHED\"", game.Run("hit truck"));
		game.Run("touch began 700 50", "wait 0");
		Assert.Equal(0, Session.Wheels("truck")[0].motorTorque);
		Assert.Contains("load level 1", game.Run("tap 300 100"));
		Assert.Contains("load level Menu", game.Run("hit truck", "tap 300 220"));
	}

	[Fact]
	public void WheelMeshRestsOnTheGroundSpinsAndLeavesSkidMarks()
	{
		Session game = Level();
		WheelAlignmentscript mesh = Script<WheelAlignmentscript>("wheel left");
		// 0.5 is the ground at y 0 plus the stub collider radius of 0.5. The ray from y 0.6
		// reaches the ground within 0.3 + 0.5.
		Assert.Equal(0.5f, mesh.transform.position.y, 4);
		game.Run("wheels 10 1.5");
		// 10 rpm is 10 × 360 / 60 = 60 degrees a second, so one frame of 1/64 s gives 0.9375.
		Assert.Equal(10 * 6 * Player.frameTime, mesh.RotationValue, 4);
		Assert.Null(Session.Find("SlipPrefab(Clone)"));
		game.Run("wheels 10 2");
		// The wheels command sets every collider, so both meshes see slip 2 and make one mark
		// each; slip 1.5 made none.
		Assert.Equal(2, GameObject.scene.Count(o => o.name == "SlipPrefab(Clone)"));
		Session.Find("truck").transform.position = new Vector3(0, 5, 0);
		game.Run("wait 0");
		// From y 5 the 0.8 ray misses the ground, and 4.7 is 5 minus the suspension distance of
		// 0.3.
		Assert.Equal(4.7f, mesh.transform.position.y, 4);
	}

	[Fact]
	public void RotateTurnsItsObjectAtStart()
	{
		Level();
		Assert.Equal(90, Session.Find("sign").transform.eulerAngles.y, 3);
	}
}
