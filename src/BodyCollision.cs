/*
 * Subtracts 2 points from the assigned health component when a collision's relative speed is above
 * 10, and logs every collision's speed and collider name.
 */
using UnityEngine;

public class BodyCollision : MonoBehaviour
{
	public health _health;
	// Use this for initialization
	void Start ()
	{
		
	}
	public void OnCollisionEnter ( Collision collision)
	{
		
		Vector3 myVector = collision.relativeVelocity; 
		if(myVector.magnitude > 10f)
			{
				_health.DecreaseHealth(2);
			}
        Debug.Log("HitCollision: " +  "Relitive velocity" + myVector.magnitude + "Collider Name " + collision.collider.name + " Our Collider:" );
	}
}
