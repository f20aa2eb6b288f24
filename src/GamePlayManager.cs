/*
 * Ends the game by logging the given state and activating the assigned game-over panel.
 */
using UnityEngine;

public enum GameOverState { Fail }

public class GamePlayManager : MonoBehaviour {

	public GameObject _gameOverPanel;

	public void GameOver (GameOverState state)
	{
		Debug.Log ("[GamePlayManager].GameOver(" + state + ")");

		_gameOverPanel.SetActive(true);
	}
}
