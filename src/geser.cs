/*
 * Darkens while pressed; on release it moves the camera's x to gser.
 */
using UnityEngine;

public class geser : MonoBehaviour {

	public GameObject CameraObject;
	public float gser;



void OnMouseDown() {
		renderer.material.color = Color.black;
	}

	void OnMouseUp() {
		renderer.material.color = Color.white;
		// Vector3 is a struct, so a copy is edited and then assigned back.
		Vector3 cameraPosition = CameraObject.transform.position;
		cameraPosition.x = gser;
		CameraObject.transform.position = cameraPosition;
	}	


}
