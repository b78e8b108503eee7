using UnityEngine;

public class FlappyScript : MonoBehaviour
{
	///The world best step of the game over is done
	public bool highScoreCompleted;

	public void SetHighScoreCompleted ()
	{
		highScoreCompleted = true;
	}

	///The game starts again: the chain goes back to where it started
	void RestartScreenWasClicked ()
	{
		gameObject.BroadcastMessage ("Reset");
	}
}
