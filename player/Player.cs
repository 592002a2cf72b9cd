// The start of the game. It plays the Unity engine's part and no more: it builds the scene that a
// name stands for (Scenes.cs), sends the scripts the engine's messages frame by frame, swaps the
// scene on Application.LoadLevel, and reads a player's commands from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Player
{
	// 64 frames a second: the frame time is exact in binary, so timers add up without drift.
	public const float frameTime = 1f / 64;

	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Player player = new Player("playerprefs.txt");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			player.Run(line);
		}
	}

	public Player(string prefsFile)
	{
		PreviewLabs.PlayerPrefs.Load(prefsFile);
		Screen.width = 800;
		Screen.height = 480;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Time.timeScale = 1;
		RenderSettings.fog = false;
		RenderSettings.fogDensity = 0;
		Application.quit = false;
		Load("Menu");
		Frame();
		Print();
	}

	public void Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length == 0 ? "" : words[0])
			{
				case "screen":
					Screen.width = int.Parse(words[1]);
					Screen.height = int.Parse(words[2]);
					break;
				case "tap":
					GUI.tap = new Vector2(float.Parse(words[1]), float.Parse(words[2]));
					break;
				case "touch":
					Input.touches = new Touch[] { new Touch { fingerId = words.Length > 4 ? int.Parse(words[4]) : 0, phase = Enum.Parse<TouchPhase>(words[1], true), position = new Vector2(float.Parse(words[2]), float.Parse(words[3])) } };
					break;
				case "key":
					Input.keyDown = words[1];
					break;
				case "enter":
					SendTo(words[1], "OnTriggerEnter");
					break;
				case "exit":
					SendTo(words[1], "OnTriggerExit");
					break;
				case "hit":
					SendTo(words[1], "OnCollisionEnter");
					break;
				case "wheels":
					foreach (WheelCollider wheel in Components().OfType<WheelCollider>())
					{
						wheel.rpm = float.Parse(words[1]);
						wheel.sidewaysSlip = float.Parse(words[2]);
					}
					break;
				case "wait":
					for (int frames = (int)Math.Round(float.Parse(words[1]) / frameTime); frames > 1; frames--)
					{
						Frame();
					}
					break;
				case "show":
					Show();
					return;
				default:
					Console.WriteLine("commands: screen W H, tap X Y, touch PHASE X Y [FINGER], key NAME, enter NAME, exit NAME, hit NAME, wheels RPM SLIP, wait SECONDS, show");
					return;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Console.WriteLine("cannot read: " + command);
			return;
		}
		Frame();
		Print();
	}

	bool Load(string name)
	{
		if (!Scenes.names.Contains(name))
		{
			Console.WriteLine("no scene " + name);
			return false;
		}
		GameObject.scene.Clear();
		MonoBehaviour.invocations.Clear();
		Application.loadedLevelName = name;
		Scenes.Build(name);
		Console.WriteLine("load level " + name);
		Send("Awake");
		Send("Start");
		return true;
	}

	// One frame as Unity runs it: physics step, Update, timers on scaled time, OnGUI, then a scene
	// swap and the new scene's first frame.
	void Frame()
	{
		Time.deltaTime = frameTime * Time.timeScale;
		if (Time.timeScale > 0)
		{
			Send("FixedUpdate");
		}
		Send("Update");
		foreach (Invocation timer in MonoBehaviour.invocations.ToList())
		{
			for (timer.due -= Time.deltaTime; timer.due <= 0; timer.due += timer.rate)
			{
				Call(timer.target, timer.method);
			}
		}
		// OnGUI runs for the tap's event, then again to draw, as Unity repaints after an event.
		Send("OnGUI");
		GUI.tap = null;
		GUI.drawn.Clear();
		Send("OnGUI");
		Input.touches = new Touch[0];
		Input.keyDown = null;
		if (Application.levelToLoad != null)
		{
			string name = Application.levelToLoad;
			Application.levelToLoad = null;
			if (Load(name))
			{
				Frame();
			}
		}
	}

	static List<Component> Components()
	{
		return GameObject.scene.SelectMany(o => o.components).ToList();
	}

	static void Send(string message)
	{
		foreach (Component component in Components())
		{
			// Each script's OnGUI starts unturned, as Unity resets the GUI matrix for it.
			GUI.rotation = 0;
			Call(component, message);
		}
	}

	static void SendTo(string name, string message)
	{
		GameObject target = GameObject.scene.Find(o => o.name == name);
		if (target == null)
		{
			Console.WriteLine("no object " + name);
			return;
		}
		foreach (Component component in target.components.ToList())
		{
			Call(component, message);
		}
	}

	// Messages reach private methods too, as Unity sends them.
	static void Call(Component component, string message)
	{
		MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
		if (method != null)
		{
			method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	static void Print()
	{
		foreach (string control in GUI.drawn)
		{
			Console.WriteLine("  " + control);
		}
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevelName + ", timeScale " + Time.timeScale + ", fog " + (RenderSettings.fog ? "on " + RenderSettings.fogDensity.ToString("0.####") : "off") + ", " + Screen.orientation + " " + Screen.width + "x" + Screen.height);
		foreach (GameObject o in GameObject.scene)
		{
			IEnumerable<string> parts = o.components.Where(c => !(c is Transform)).Select(Describe);
			Console.WriteLine(o.name + " at " + o.transform.position + " angles " + o.transform.eulerAngles + ": " + string.Join(", ", parts));
		}
	}

	static string Describe(Component component)
	{
		switch (component)
		{
			case WheelCollider wheel:
				return string.Format("WheelCollider motor {0:0.##} brake {1:0.##} steer {2:0.##} rpm {3} slip {4}", wheel.motorTorque, wheel.brakeTorque, wheel.steerAngle, wheel.rpm, wheel.sidewaysSlip);
			case Rigidbody body:
				return "Rigidbody centerOfMass " + body.centerOfMass;
			case AudioSource source:
				return "AudioSource pitch " + source.pitch.ToString("0.##");
			case GUIText text:
				return "GUIText \"" + text.text + "\"";
			default:
				return component.GetType().Name;
		}
	}
}
