/*
 * Loads the menu scene whenever LoadMenu is invoked.
 */
using UnityEngine;

public class pergi : MonoBehaviour {
	
	void LoadMenu() {
		Application.LoadLevel ("menu");
	}	
}
