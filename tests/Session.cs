using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One start of the player on a prefs file of its own, and what it printed last.
public class Session
{
	// The tests run one at a time, and each session starts the file anew.
	public readonly string file = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt");
	public Player player;
	public string output;

	public Session(Action save = null)
	{
		File.Delete(file);
		PreviewLabs.PlayerPrefs.Load(file);
		save?.Invoke();
		PreviewLabs.PlayerPrefs.Flush();
		Restart();
	}

	// From the menu into the first level of a mode: Start, the mode's button ("tap 100 100" for
	// 1 Player, "tap 100 220" for 2 Players), then the first level's button.
	public static Session Into(string mode, Action save = null)
	{
		Session game = new Session(save);
		game.Run("tap 100 100", mode, "tap 60 60");
		return game;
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
