/*
 * Destroys its own game object when the mouse clicks its collider.
 */
using UnityEngine;

public class DeleteOnClick : MonoBehaviour {

	void OnMouseDown() {

		Destroy(gameObject);

	
	}
}
