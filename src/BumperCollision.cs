/*
 * On a collision faster than 5 whose collider has an FZAEnemy above it, takes 25 points from the
 * health found on that collider's parents and destroys the enemy once it reaches zero.
 */
using UnityEngine;

public class BumperCollision : MonoBehaviour
{
	public void OnCollisionEnter ( Collision collision)
	{
		Vector3 myVector = collision.relativeVelocity; 
        FZAEnemy enemy = collision.collider.GetComponentInParent<FZAEnemy>();
		if((myVector.magnitude > 5 ) && (enemy))
		{
			health tempHealth = collision.collider.GetComponentInParent<health>();
			tempHealth.DecreaseHealth(25);
            if (tempHealth.getHealth() <=0)
			{
                enemy.DestroyEnemy();
            }
		}
		
        Debug.Log("\nRelitive velocity" + myVector.magnitude + "Collider Name " + collision.collider.name );
	}
}
