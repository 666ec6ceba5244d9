/*
 * A projectile that slows every frame and bounces off tagged walls; hitting a Hat scores, moves
 * the hat, spawns another projectile and rearms firing.
 */
using UnityEngine;

public class jalan : MonoBehaviour {

	public Rigidbody projectile;

	public float speed = 50;

	void Main() {
		tembak1.mulai = 0;
	}

	void OnTriggerEnter (Collider other) {
		
		
		
		if (other.tag == "Hat") {
			Instantiate (projectile,transform.position, projectile.transform.rotation);
		
			Vector3 hatPosition = other.transform.position;
			hatPosition.x = Random.Range(-2.3f,2.3f);
			other.transform.position = hatPosition;
		
			hatPosition = other.transform.position;
			// The int overload excludes the upper bound, so z lands on -3 through 3.
			hatPosition.z = Random.Range (-3,4);
			other.transform.position = hatPosition;
			ScoreManager.nilai++;
		    tembak1.mulai=1;
			Destroy (gameObject); 
		
		
		}

		
		if (other.tag == "tembokatas") {
			// Top and bottom walls mirror the yaw about 90 degrees, so 30 becomes 150; side walls
			// negate it, so 30 becomes -30.
			transform.eulerAngles = new Vector3 (0, 180-transform.eulerAngles.y, 0);
		
		
		}
		
		if (other.tag == "tembokkanan") {
			transform.eulerAngles = new Vector3 (0, 0-transform.eulerAngles.y, 0);
		
		}
		if (other.tag == "tembokbawah") {
			transform.eulerAngles = new Vector3 (0, 180-transform.eulerAngles.y, 0);
		
		
		}
		
		if (other.tag == "tembokkiri") {
			transform.eulerAngles = new Vector3 (0, 0-transform.eulerAngles.y, 0);
		
		}


	}

	void Update () {
	
		transform.Translate (Vector3.forward * speed * Time.deltaTime);

		if (speed <= 0) {
			
			Destroy (gameObject); 
			tembak1.mulai=3;

			
			
		} else {
            // The decay is per frame: starting from 50 at 0.03 per frame, speed reaches zero after
            // about 1667 frames.
            speed-=0.03F;

				}
		
		
		
	}
}
