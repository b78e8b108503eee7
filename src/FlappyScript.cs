using UnityEngine;

public class FlappyScript : MonoBehaviour
{
	///The world best step of the game over is done
	public bool highScoreCompleted;

	public void SetHighScoreCompleted ()
	{
		highScoreCompleted = true;
	}

	///The game starts again
	void RestartScreenWasClicked ()
	{
		gameObject.BroadcastMessage ("Reset");
	}
}
