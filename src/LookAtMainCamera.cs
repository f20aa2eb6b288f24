using UnityEngine;

public class LookAtMainCamera : MonoBehaviour {
	public Camera _MainCamera;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(_MainCamera)
		{
			Vector3 temp = transform.localEulerAngles;
			transform.LookAt(_MainCamera.transform);
			// Only the yaw (y angle) comes from the look-at; x and z keep the earlier angles.
			transform.localEulerAngles = new Vector3(temp.x ,transform.localEulerAngles.y,temp.z);
		}
		
	}
}
