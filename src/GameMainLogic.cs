using UnityEngine;

/// <summary>
/// Keeps the score and ends the round once: a win or a loss pauses the game and logs the outcome.
/// </summary>
public class GameMainLogic : MonoBehaviour
{
	public bool isPaused;
	public int score;
	public string result = "playing";

	public void AddScore(int add)
	{
		score += add;
	}

	public void OnPlayerWin()
	{
		EndRound("won");
	}

	public void OnPlayerLose()
	{
		EndRound("lost");
	}

	void EndRound(string outcome)
	{
		if (isPaused)
			return;

		isPaused = true;
		result = outcome;
		Debug.Log("Round " + outcome + ", score " + score);
	}
}
