using System;
using Parse;
using UnityEngine;

///The start: the engine's part
public static class Example
{
	///As the game's Parse app holds it
	public static void SaveWorldBest ()
	{
		var worldBest = new ParseObject ("WorldBest");
		worldBest ["score"] = 10;
		worldBest ["name"] = "ACE";
		worldBest.SaveAsync ();
	}

	///Each Start finds what it needs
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
