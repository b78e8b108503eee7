/*
 * Saves a world-best record of 10 by ACE through Parse, builds a scene object carrying the game's
 * components, and runs a world-best update on it. Main prints the scene's text before and after
 * that update, taking the score from the first argument and an optional name from the second.
 */
using System;
using Parse;
using UnityEngine;

public static class Example
{
	public static void SaveWorldBest ()
	{
		var worldBest = new ParseObject ("WorldBest");
		worldBest ["score"] = 10;
		worldBest ["name"] = "ACE";
		worldBest.SaveAsync ();
	}

	public static GameObject BuildScene ()
	{
		var scene = new GameObject ();
		scene.AddComponent<Rigidbody2D> ();
		scene.AddComponent<ZincirScript> ();
		scene.AddComponent<FlappyScript> ();
		scene.AddComponent<TextMesh> ();
		scene.AddComponent<WorldHighScoreManager> ();
		return scene;
	}

	public static void SafeSetWorldBest (GameObject scene, int score, string userName)
	{
		var manager = scene.GetComponent<WorldHighScoreManager> ();
		manager.StartCoroutine (manager.SafeSetWorldBest (score, userName));
	}

	static void Main (string[] args)
	{
		SaveWorldBest ();
		var scene = BuildScene ();
		Console.WriteLine (scene.GetComponent<TextMesh> ().text);
		SafeSetWorldBest (scene, int.Parse (args [0]), args.Length > 1 ? args [1] : null);
		Console.WriteLine (scene.GetComponent<TextMesh> ().text);
	}
}
