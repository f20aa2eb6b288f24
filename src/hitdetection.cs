using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty and the component holds no state.
/// </summary>
public class hitdetection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
