/*
 * Enemy vehicle teardown: DestroyEnemy strips the driving, damage, light and wheel components so
 * the car stops acting, shows its explosion object, then runs the base log.
 */
using UnityEngine;

public class FZAEnemyRCK : FZAEnemy {

	public GameObject _explosion;

	public override void DestroyEnemy ()
	{
		Debug.Log ("[FZAEnemyRCK].DestroyEnemy()");

		Destroy(GetComponent<VehicleControl>());
		Destroy(GetComponent<VehicleDamage>());
		Destroy(GetComponent<PoliceLights>());

		foreach (WheelCollider wheelCollider in GetComponentsInChildren<WheelCollider>()) {
			Destroy(wheelCollider);
		}

		// The explosion is an assigned object that is switched on, not spawned.
		_explosion.SetActive(true);

		base.DestroyEnemy ();
	}
}
