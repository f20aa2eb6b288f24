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
			Quaternion temp = transform.localRotation;
			transform.LookAt(_MainCamera.transform);
			// Only y comes from the look-at; x, z and w keep the earlier rotation.
			transform.localRotation = new Quaternion(temp.x ,transform.localRotation.y,temp.z,temp.w);
		}
		
	}
}
