using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts the game as the example does: a fresh engine world, the stand-in server on a
/// loopback port, the manager's root with both clients, and the scene.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly WorldServer server = new WorldServer(0);

	protected GameTest(string scene = "Scene_Shop")
	{
		EngineHost.Reset();
		Boot.Start(server.Port, scene);
		Until(() => MyGameManager.Get().myPlayer != null);
	}

	public void Dispose()
	{
		EngineHost.Reset();
		server.Dispose();
	}

	protected static void Frames(float seconds)
	{
		Boot.Frames(seconds);
	}

	/// <summary>Runs frames until the condition holds, for at most five seconds of real time.</summary>
	protected static void Until(Func<bool> condition)
	{
		var clock = Stopwatch.StartNew();
		while (!condition() && clock.Elapsed.TotalSeconds < 5)
			Frames(1f / 60f);
		Assert.True(condition(), "condition not reached");
	}

	/// <summary>An open popup that keeps every event the manager dispatches.</summary>
	protected class EventLog : UIPopup
	{
		public readonly List<GameEvent> seen = new List<GameEvent>();

		public override void HandleEvent(GameEvent e)
		{
			seen.Add(e);
		}
	}

	protected static EventLog Listen()
	{
		var log = new GameObject("Log").AddComponent<EventLog>();
		MyGameManager.Get().popups.Add(log);
		return log;
	}

	protected static T Open<T>() where T : UIPopup
	{
		return MyGameManager.Get().popups.OfType<T>().LastOrDefault();
	}

	protected static string Text(GameObject obj, string child = null)
	{
		return Utility.Get<Text>(obj, child).text;
	}

	protected static string[] Column(UITableView table, string child)
	{
		return table.cells.Select(c => Text(c, child)).ToArray();
	}

	protected static void Click(GameObject obj, string child = null)
	{
		Assert.True(EngineHost.Click(child == null ? obj : Utility.Get<Transform>(obj, child).gameObject));
	}
}
