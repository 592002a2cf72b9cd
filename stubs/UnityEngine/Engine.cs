// Stand-in for the Unity engine: time, touch and key input, the screen, fog, the application and
// the ad plug-in's Java bridge. The player sets what a device would.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		// This frame's touches and the key pressed in it, set by the player.
		public static Touch[] touches = new Touch[0];
		public static string keyDown;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetKeyDown(string name)
		{
			return name == keyDown;
		}
	}

	public enum ScreenOrientation
	{
		Portrait,
		LandscapeLeft
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		static ScreenOrientation turned = ScreenOrientation.LandscapeLeft;

		// A new orientation turns the screen, as a device does.
		public static ScreenOrientation orientation
		{
			get { return turned; }
			set
			{
				turned = value;
				if ((value == ScreenOrientation.Portrait) == (width > height))
				{
					(width, height) = (height, width);
				}
			}
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static float fogDensity;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		// The scene asked for by LoadLevel; the player swaps to it after the frame.
		public static string levelToLoad;
		public static bool quit;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			quit = true;
		}
	}

	// The ad plug-in is not here: a call is printed and does nothing else.
	public class AndroidJavaClass
	{
		public AndroidJavaClass(string className)
		{
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Console.WriteLine("ad plug-in: " + methodName);
		}
	}
}
