using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One start of the player on a prefs file of its own, and what it printed last.
public class Session
{
	public readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	public Player player;
	public string output;

	public Session(Action save = null)
	{
		PreviewLabs.PlayerPrefs.Load(file);
		save?.Invoke();
		PreviewLabs.PlayerPrefs.Flush();
		Restart();
	}

	// A new start of the game, which reads the prefs file again.
	public void Restart()
	{
		output = Capture(() => player = new Player(file));
	}

	public string Run(params string[] commands)
	{
		return output = Capture(() =>
		{
			foreach (string command in commands)
			{
				player.Run(command);
			}
		});
	}

	static string Capture(Action action)
	{
		StringWriter writer = new StringWriter();
		Console.SetOut(writer);
		action();
		return writer.ToString();
	}

	public static GameObject Find(string name)
	{
		return GameObject.scene.Find(o => o.name == name);
	}

	public static WheelCollider[] Wheels(string name)
	{
		return Find(name).components.OfType<WheelCollider>().ToArray();
	}

	public static int Drawn(string start)
	{
		return GUI.drawn.Count(line => line.StartsWith(start));
	}
}
