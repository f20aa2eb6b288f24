/*
 * Fails the level by logging the car's name and activating the assigned level-failed panel.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject _levelFailedPanel;

	public void levelFailed (GameObject car)
	{
		Debug.Log ("[LevelManager].levelFailed(" + car.name + ")");

		_levelFailedPanel.SetActive(true);
	}
}
