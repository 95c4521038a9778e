using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene of the example with saved values, and reads what the player sees.</summary>
static class Game
{
	/// <summary>A new engine with these saved values (key, value pairs: int or string), then the
	/// scene as the example builds it.</summary>
	public static void Start(string scene, params object[] saved)
	{
		Engine.Reset();
		Engine.LogWriter = TextWriter.Null;
		UnityEngine.Random.InitState(1);
		for (int i = 0; i < saved.Length; i += 2) {
			if (saved[i + 1] is int) {
				PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
			} else {
				PlayerPrefs.SetString((string)saved[i], (string)saved[i + 1]);
			}
		}
		Play.Start(scene);
	}

	/// <summary>Runs example commands, one a line, and returns what they print.</summary>
	public static string Run(params string[] lines) { return string.Concat(lines.Select(Play.Run)); }

	public static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	public static bool Active(string name) { return GameObject.Find(name) != null; }
	public static string Saved(string key) { return PlayerPrefs.GetString(key); }
	public static int SavedInt(string key) { return PlayerPrefs.GetInt(key); }
	public static bool Reported(string line) { return Engine.Reports.Contains(line); }
	public static string Scene { get { return Application.loadedLevelName; } }
	public static Vector3 Player { get { return GameObject.FindGameObjectWithTag("Player").transform.position; } }

	/// <summary>No script threw while the test ran.</summary>
	public static void NoErrors() { Assert.Empty(Engine.Errors); }
}
