/*
 * Fetches the first "WorldBest" record from Parse, caches its score and name in PlayerPrefs, and
 * shows them on the attached TextMesh. Start launches GetWorldBest as a coroutine.
 * SafeSetWorldBest re-reads the record, saves a higher score with the given name, then calls
 * SetHighScoreCompleted on the scene's FlappyScript. Both coroutines poll their Parse tasks once
 * per frame instead of blocking. If a read or save fails, SafeSetWorldBest broadcasts
 * RestartScreenWasClicked from the root object and stops.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Parse;
using System.Threading.Tasks;

public class WorldHighScoreManager : MonoBehaviour
{
	TextMesh textMesh;

	// Use this for initialization
	void Start ()
	{
		// May be null when no TextMesh is attached; both display updates check it first.
		textMesh = this.gameObject.GetComponent<TextMesh> ();
		StartCoroutine (GetWorldBest ());
	}
	// Update is called once per frame
	void Update ()
	{
		
	}

	//////////////////////////////// PARSE CALLS /////////////////////////////

	///This gets current world highscore and score name
	public IEnumerator GetWorldBest ()
	{
		var query = ParseObject.GetQuery ("WorldBest");
		Task<ParseObject> queryTask = query.FirstAsync ();
		// Polling here keeps the rest of the method on Unity's main thread, where PlayerPrefs and
		// the TextMesh are touched.
		while (!queryTask.IsCompleted) {
			yield return null;
		}

		Debug.Log ("Parse query completed.");

		if (queryTask.IsFaulted || queryTask.IsCanceled) {
			// the query failed
			yield break;
		}

		ParseObject worldBestScore = queryTask.Result;

		// Missing fields fall back to 0 and an empty name, so the text then reads "WORLD BEST 0 ".
		if (worldBestScore.ContainsKey ("score")) {
			PlayerPrefs.SetInt ("WorldBestScore", worldBestScore.Get<int> ("score"));
		} else {
			PlayerPrefs.SetInt ("WorldBestScore", 0);
		}

		if (worldBestScore.ContainsKey ("name")) {
			PlayerPrefs.SetString ("WorldBestScoreName", worldBestScore.Get<string> ("name"));
		} else {
			PlayerPrefs.SetString ("WorldBestScoreName", string.Empty);
		}

		PlayerPrefs.Save ();

		if (textMesh) {
			// For example, score 42 and name "ACE" give "WORLD BEST 42 ACE".
			textMesh.text = "WORLD BEST " + PlayerPrefs.GetInt ("WorldBestScore") + " " + PlayerPrefs.GetString ("WorldBestScoreName");
		}

	}

	///This gets the current world best and, if the given score beats it,
	///stores the new score and name, then notifies the game controller
	public IEnumerator SafeSetWorldBest (int Score, string userName)
	{
		var query = ParseObject.GetQuery ("WorldBest");
		Task<ParseObject> queryTask = query.FirstAsync ();

		while (!queryTask.IsCompleted) {
			yield return null;
		}

		if (queryTask.IsFaulted || queryTask.IsCanceled) {
			transform.root.gameObject.BroadcastMessage ("RestartScreenWasClicked");
			yield break;
		}

		// Stays 0 when the record has no score, so any positive Score counts as a new best.
		int currentWorldBest = 0;
		ParseObject worldBestScore = queryTask.Result;

		if (worldBestScore.ContainsKey ("score")) {
			currentWorldBest = worldBestScore.Get<int> ("score");
			PlayerPrefs.SetInt ("WorldBestScore", worldBestScore.Get<int> ("score"));
		}

		if (worldBestScore.ContainsKey ("name")) {
			PlayerPrefs.SetString ("WorldBestScoreName", worldBestScore.Get<string> ("name"));
		}

		// Strict comparison: a tie (best 10, Score 10) leaves the record unchanged.
		if (currentWorldBest < Score) {
			Debug.Log ("New World Best!");
			worldBestScore ["score"] = Score;
			// Only null becomes "Anonymous"; an empty string is stored as given.
			string displayName = userName == null ? "Anonymous" : userName;

			worldBestScore ["name"] = displayName;

			Task saveTask = worldBestScore.SaveAsync ();
			while (!saveTask.IsCompleted) {
				yield return null;
			}

			if (saveTask.IsFaulted || saveTask.IsCanceled) {
				transform.root.gameObject.BroadcastMessage ("RestartScreenWasClicked");
				yield break;
			}

			// The cache takes the new values only after the save succeeds.
			PlayerPrefs.SetInt ("WorldBestScore", Score);
			PlayerPrefs.SetString ("WorldBestScoreName", displayName);

			PlayerPrefs.Save ();
		}

		if (textMesh) {
			textMesh.text = "WORLD BEST " + PlayerPrefs.GetInt ("WorldBestScore") + " " + PlayerPrefs.GetString ("WorldBestScoreName");
		}
	
		// Reached when there is no new best or the save succeeded.
		FlappyScript gameController = GameObject.FindObjectOfType<FlappyScript> ();
		if (gameController) {
			gameController.SetHighScoreCompleted ();
		}
	}


}
