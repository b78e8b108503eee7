/*
 * Drives Example and asserts three things: a new scene shows the saved world best, a lower score
 * leaves the record while a higher one replaces it, and a failed query leaves the transform at the
 * zero position.
 */
using Parse;
using UnityEngine;
using Xunit;

public class WorldBestTests
{
	/// <summary>
	/// Clears the static saved list before each test, so one test's record never leaks into the
	/// next.
	/// </summary>
	public WorldBestTests () => ParseObject.ClearSaved ();

	[Fact]
	public void StartShowsWorldBest ()
	{
		Example.SaveWorldBest ();
		Assert.Equal ("WORLD BEST 10 ACE", Example.BuildScene ().GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void SafeSetKeepsUnbeatenAndSavesBeaten ()
	{
		Example.SaveWorldBest ();
		var scene = Example.BuildScene ();
		Example.SafeSetWorldBest (scene, 5, "AAA");
		Assert.True (scene.GetComponent<FlappyScript> ().highScoreCompleted);
		// A fresh scene reads the stored record, so seeing 10 ACE shows that score 5 was not
		// saved.
		Assert.Equal ("WORLD BEST 10 ACE", Example.BuildScene ().GetComponent<TextMesh> ().text);
		Example.SafeSetWorldBest (scene, 25, null);
		// A null name is expected to show as Anonymous.
		Assert.Equal ("WORLD BEST 25 Anonymous", scene.GetComponent<TextMesh> ().text);
		Assert.Equal ("WORLD BEST 25 Anonymous", Example.BuildScene ().GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void FailedQueryPutsChainBack ()
	{
		// Nothing is saved here, so the world-best query faults.
		var scene = Example.BuildScene ();
		scene.transform.localPosition = new Vector3 (1, 2, 3);
		Example.SafeSetWorldBest (scene, 25, "ZED");
		Assert.Equal (new Vector3 (), scene.transform.localPosition);
	}
}
