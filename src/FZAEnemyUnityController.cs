/*
 * Enemy car teardown for the standard-assets vehicle setup. DestroyEnemy removes audio, AI
 * driving, car control and waypoint tracking, then the wheel colliders found in its hierarchy, and
 * activates the assigned explosion object.
 */
using UnityEngine;

public class FZAEnemyUnityController : FZAEnemy {

	public GameObject _explosion;

	public override void DestroyEnemy ()
	{
		Debug.Log ("[FZAEnemyUnityController].DestroyEnemy()");

		Destroy (GetComponent <UnityStandardAssets.Vehicles.Car.CarAudio> ());
		Destroy (GetComponent <UnityStandardAssets.Vehicles.Car.CarAIControl> ());
		Destroy (GetComponent <UnityStandardAssets.Vehicles.Car.CarController> ());
		Destroy (GetComponent <UnityStandardAssets.Utility.WaypointProgressTracker> ());
		
		foreach (WheelCollider wheelCollider in GetComponentsInChildren<WheelCollider>()) {
			Destroy(wheelCollider);
		}

		_explosion.SetActive(true);

	}


}
