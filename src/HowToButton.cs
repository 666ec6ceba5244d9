/*
 * Calling lesgo loads the scene named how.
 */
using UnityEngine;

public class HowToButton : MonoBehaviour {

	public void lesgo() {
		Application.LoadLevel ("how");
	}	
}
