using UnityEngine;

public class health : MonoBehaviour {
	[SerializeField]
	private float _currentPoint = 0;
	[SerializeField]
	private float _healthPoint = 1;
	[SerializeField]
	private float _DecreaseHelathPoints = 5;
	public ScaleBarByHealth _healthBarOject;
	public GamePlayManager gpm;
	// Use this for initialization
	void Start ()
	{
		// Health starts full here, replacing any serialized current value.
		_currentPoint = _healthPoint;
	}

 	/// <summary>
 	/// The default step changes health without refreshing the bar or checking for game over.
 	/// </summary>
 	public void decreaseDefaulatHealth()
	{
		_currentPoint -= _DecreaseHelathPoints;
	}
	/// <summary>
	/// Only this method refreshes the bar and, with a GamePlayManager (the player's), ends the game at zero or below.
	/// </summary>
	public void DecreaseHealth(float m_healthToDecrease)
	{
		_currentPoint -= m_healthToDecrease;
		if(_healthBarOject)
			_healthBarOject.ScaleBar();
		if(_currentPoint <= 0 && gpm)
			gpm.GameOver(GameOverState.Fail);
	}
	public void increaseDefaulatHealth()
	{
		_currentPoint += _DecreaseHelathPoints;
	}

	public void increaseHealth(float m_healthToIncrease)
	{
		_currentPoint += m_healthToIncrease;
	}

	public float getHealth()
	{
		return _currentPoint;
	}
	public float getTotalHealth()
	{
		return _healthPoint;
	}

	public void ResetHealth()
	{
		_currentPoint = _healthPoint;
	}
}
