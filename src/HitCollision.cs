/*
 * Takes 2 points from the assigned health component whenever a collision's relative speed is over
 * 10, and logs each collision's speed and collider name.
 */
using UnityEngine;

public class HitCollision : MonoBehaviour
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
        Debug.Log("\nRelitive velocity" + myVector.magnitude + "Collider Name " + collision.collider.name + " Our Collider:" );
	}
}
