/*
 * A click loads the scene at build index 0.
 */
using UnityEngine;

public class restar : MonoBehaviour {

	void OnMouseDown() {
		Application.LoadLevel (0);
	}	
}
