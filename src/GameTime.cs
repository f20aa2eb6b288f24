/*
 * Level countdown. Start reads the saved level, picks that level's time limit and fills the
 * remaining time. Each Update subtracts frame time, redraws the text and fill bar, and reports a
 * failed game to the play manager when time runs out. Enabling and disabling the component resumes
 * and pauses it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class GameTime : MonoBehaviour {
	/// <summary>
	/// Index is level minus one, so level 3 gets 140 seconds.
	/// </summary>
	public float[] secondsPerLevel = {120,130, 140, 150, 160, 170, 180,190, 200, 210, 220};
	public float levelTime;
	public float levelTimeRemaining;
	private float minutes;
	private float seconds;
	private float hours;
	public Text timeText;
	public Image timeBar;

	public bool timeEnabled = true;

	public GamePlayManager _gamePlayManager;

	// Use this for initialization
	void Start () {
		
		// A missing key reads as 0, so a first play is stored as level 1.
		if(PlayerPrefs.GetInt(GameConstants.keyForLevel)==0)
		{
			PlayerPrefs.SetInt(GameConstants.keyForLevel,1);
			PlayerPrefs.Save(); 
		}
		
		if(timeText== null)
		{
			timeText = this.gameObject.GetComponent<Text>();
		}
		setLevelTime();
	}
	
	void OnEnable()
	{
		timeEnabled = true;
	}

	public void AddTime(int Seconds)
	{
		levelTimeRemaining += Seconds;
	}

	void OnDisable()
	{
		timeEnabled = false;
	}
	// Update is called once per frame
	void Update () {
		if(timeEnabled)
		{
			levelTimeRemaining-=Time.deltaTime;

			// Clearing timeEnabled stops later frames, so GameOver fires only once.
			if(levelTimeRemaining<=0.0f)
			{
				timeEnabled = false;
				levelTimeRemaining = 0.0f;

				// Gameover
				_gamePlayManager.GameOver(GameOverState.Fail) ;
			}

			calculateTimeValues();
			string tempTime = string.Empty;
			// hours and minutes are the whole remaining time in those units, so 125.37 seconds
			// shows as 2:5:37.
			if(hours>1)
			{
				tempTime+=(int)hours+":";
			}
			
			if(minutes>1)
			{
				tempTime+=(int)minutes +":";
			}
			
			tempTime +=(int)seconds+":";
			
			if(levelTimeRemaining > 0.5)
			{
				tempTime +=FractionalPart(levelTimeRemaining);
			}
			
			timeText.text = tempTime;
			
			ScaleBar();
		}
	}
	
	int FractionalPart(double n)
	{
		string str = n.ToString("#.##", System.Globalization.CultureInfo.InvariantCulture);
		
		// Digits after the point of the two-place rounding, e.g. 12.345 gives "12.35" and 35; no point gives 0.
		return str.Contains(".") ? int.Parse(str.Substring(str.IndexOf(".") + 1)) : 0;
	}
	
	void calculateTimeValues()
	{
		minutes = (levelTimeRemaining/60.00f);
		hours = minutes/60.00f;
		seconds = levelTimeRemaining % 60.0f;
	}
	
	void ScaleBar()
	{
		if(timeBar!=null)
		{
			// Fraction of the limit left, e.g. 70 of 140 seconds fills half the bar.
			timeBar.fillAmount = levelTimeRemaining/levelTime;
		}
	}
	
	void setLevelTime()
	{
		int currentLevel = PlayerPrefs.GetInt(GameConstants.keyForLevel,1);

		// Past the table's end, levelTime keeps its serialized value.
		if(currentLevel <=secondsPerLevel.Length)
		{
			levelTime = secondsPerLevel[currentLevel-1];
		}
		
		levelTimeRemaining = levelTime;
		
		
		PlayerPrefs.SetInt("Time",(int)levelTime);
	}
	
	public void ResetTimer()
	{
		levelTimeRemaining = levelTime;
		timeEnabled =true;
	}
	
}
