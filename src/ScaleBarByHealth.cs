/*
 * Mirrors a health component's current-to-total ratio as an image's fill amount and in an optional
 * percentage label.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleBarByHealth : MonoBehaviour 
{
	public Image _bar;
	public health _health;
	public TextMesh _text;
	// Use this for initialization
	void Start () 
	{
		if(_text)
			_text.text = (_bar.fillAmount * 100 ).ToString() + " %";
	}
	public void ScaleBar() 
	{
		Debug.Log("ScalBAr");
		// For example, 3 of 4 points gives a fill of 0.75 and the label "75 %".
		_bar.fillAmount = _health.getHealth() / _health.getTotalHealth(); 
		if(_text)
			_text.text = (_bar.fillAmount * 100 ).ToString() + " %";
	}
}
