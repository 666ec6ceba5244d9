/*
 * Spawns a copy of the projectile at this object's pose on each Fire1 press and pushes it forward.
 */
using UnityEngine;

[System.Serializable]
public class tembak : MonoBehaviour {

	public Rigidbody projectile;
	public int speed = 20;

	public virtual void Update ()
	{
		if(Input.GetButtonDown("Fire1"))
		{
			Rigidbody c;
            c = (Rigidbody)Object.Instantiate (projectile, transform.position, transform.rotation);
			// Speed scales a one-time force, not a set velocity, so the launch speed also depends
			// on the projectile's mass.
			c.AddForce(c.transform.forward*speed);
		}
	}
	
	public virtual void Main ()
	{
	}
}
