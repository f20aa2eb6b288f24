/*
 * Base enemy whose virtual DestroyEnemy subclasses override; here it only logs.
 */
using UnityEngine;

public class FZAEnemy : MonoBehaviour {

	public virtual void DestroyEnemy(){
		Debug.Log ("[FZAEnemy].DestroyEnemy()");
	}


}
