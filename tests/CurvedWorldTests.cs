/*
 * Starts the curved-world scene and drives it through text commands passed to Game.Run: frame
 * counts, waits in seconds and key presses. Each test then reads the live scene to check the
 * positions of the player, the camera, the camera mover, the footballs, the wandering agents and
 * the scrolling chunks, or to count the spawned animals. Every test starts the scene afresh and
 * ends with Game.NoErrors. Objects are found by exact name, or through Named by name prefix, and
 * only active objects are counted either way.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The curved-world scene's scripts.</summary>
public class CurvedWorldTests
{
	static Vector3 Pos(string name) { return GameObject.Find(name).transform.position; }
	/// <summary>
	/// The result keeps Engine.Scene order, not position order, so
	/// ChunksScrollAndAreHandedBackBehindTheRow can tell which chunk was listed first.
	/// </summary>
	static List<GameObject> Named(string prefix) { return Engine.Scene().Where(g => g.activeInHierarchy && g.name.StartsWith(prefix)).ToList(); }
	static string[] Repeat(string line, int n) { return Enumerable.Repeat(line, n).ToArray(); }

	[Fact]
	public void PlayerSwitchesLanesAndCameraFollows()
	{
		Game.Start("CurvedWorld");
		Game.Run("frames 1", "key A", "key A", "frames 50"); // a press toward the edge lane it is in does nothing
		Assert.Equal(-5, Game.Player.z, 1);
		Assert.Equal(-5, Pos("Main Camera").z, 1);
		Game.Run("key D", "frames 50");
		Assert.Equal(0, Game.Player.z, 1);
		Game.Run("key D", "key D", "frames 50");
		Assert.Equal(4, Game.Player.z, 1);
		Assert.Equal(4, Pos("Main Camera").z, 1);
		Assert.Equal(-10, Pos("Main Camera").x, 1);
		Game.NoErrors();
	}

	[Fact]
	public void CameraMoveStaysInItsSquare()
	{
		Game.Start("CurvedWorld");
		// Each step gives more presses than the 20 units need, so the asserts check the clamp at
		// the square's edge, ±20 on each axis, rather than a distance per press.
		Game.Run(Repeat("key W", 210));
		Assert.Equal(-20, Pos("CameraMove").x, 3);
		Game.Run(Repeat("key S", 410));
		Assert.Equal(20, Pos("CameraMove").x, 3);
		Game.Run(Repeat("key A", 210));
		Assert.Equal(-20, Pos("CameraMove").z, 3);
		Game.Run(Repeat("key D", 410));
		Assert.Equal(20, Pos("CameraMove").z, 3);
		Game.NoErrors();
	}

	[Fact]
	public void FpsShowsTheFrameRate()
	{
		Game.Start("CurvedWorld");
		Game.Run("wait 2");
		string label = Game.Run("show").Split('\n').Single(l => l.StartsWith("label "));
		float fps = float.Parse(label.Substring(6).Replace(" fps", ""), System.Globalization.CultureInfo.InvariantCulture);
		Assert.InRange(fps, 45, 55); // a frame is 0.02 s
		Game.NoErrors();
	}

	[Fact]
	public void FootballsBounceAndComeBack()
	{
		Game.Start("CurvedWorld");
		List<GameObject> balls = Named("Football");
		Assert.Equal(3, balls.Count);
		bool bounced = false, cameBack = false;
		float[] last = balls.Select(b => b.transform.position.y).ToArray();
		// At the 0.02 s per frame noted in FpsShowsTheFrameRate, 6000 frames allow up to 120 s of
		// game time; the loop ends early once any ball has come back.
		for (int f = 0; f < 6000 && !cameBack; f++) {
			Game.Run("frames 1");
			for (int i = 0; i < balls.Count; i++) {
				float y = balls[i].transform.position.y;
				bounced |= last[i] > -1 && last[i] < 1 && y > last[i] + 0.01f; // rises off the ground
				// A ball counts as back when it is below -20 in one frame and above 2 in the next,
				// for example -20.5 then 3, so the reset must happen within a single frame.
				cameBack |= last[i] < -20 && y > 2;
				Assert.True(y > -21, "a ball fell away");
				last[i] = y;
			}
		}
		Assert.True(bounced);
		Assert.True(cameBack);
		Game.NoErrors();
	}

	[Fact]
	public void AgentsKeepWanderingAroundTheOrigin()
	{
		Game.Start("CurvedWorld");
		Game.Run("wait 100"); // past the time any first target takes to reach
		Vector3[] before = Named("Agent").Select(a => a.transform.position).ToArray();
		Game.Run("frames 10");
		Vector3[] after = Named("Agent").Select(a => a.transform.position).ToArray();
		Assert.Equal(3, after.Length);
		for (int i = 0; i < 3; i++) {
			Assert.True((after[i] - before[i]).magnitude > 0.05f, "agent " + i + " stopped");
			// The limit is 35 with 0.01 of slack for float error, so an agent may wander up to 35
			// units from the origin.
			Assert.True(after[i].magnitude <= 35.01f);
		}
		Game.NoErrors();
	}

	[Fact]
	public void SpawnerMakesItsAnimals()
	{
		Game.Start("CurvedWorld");
		Game.Run("wait 5.1");
		string[] animals = { "Bunny(Clone)", "Bear(Clone)", "Hellephant(Clone)" };
		Assert.Equal(3, Engine.Scene().Count(g => animals.Contains(g.name)));
		Game.NoErrors();
	}

	[Fact]
	public void ChunksScrollAndAreHandedBackBehindTheRow()
	{
		Game.Start("CurvedWorld");
		Game.Run("wait 6"); // the front chunk, at x 70, passes 110 after 4 s
		List<GameObject> chunks = Named("Chunk");
		float[] x = chunks.Select(c => c.transform.position.x).OrderBy(v => v).ToArray();
		Assert.Equal(6, x.Length);
		Assert.True(x[5] <= 110.5f);
		// The lowest x belongs to chunks[0], the chunk listed first in the scene, so it has been
		// moved from the front of the row to behind it.
		Assert.Equal(x[0], chunks[0].transform.position.x); // the front chunk went back behind the row
		for (int i = 1; i < 6; i++) {
			// After the move, the six chunks stay evenly spaced, 40 apart.
			Assert.Equal(40, x[i] - x[i - 1], 1);
		}
		Game.NoErrors();
	}
}
