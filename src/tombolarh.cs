/*
 * On release, spawns projectile at the origin if the saved highscore is strictly above syarat, and
 * LockedPrefab otherwise; with syarat 30, a score of 30 gets LockedPrefab.
 */
using UnityEngine;

public class tombolarh : MonoBehaviour {
	public GameObject projectile;
	public GameObject LockedPrefab;
	public float syarat;
	// Use this for initialization
	void Start () {
	
	}


	void OnMouseUp() {
		if(PlayerPrefs.GetInt ("highscore")>syarat)
			Instantiate (projectile, new Vector3 (0,0,0), Quaternion.identity);
		else
			Instantiate (LockedPrefab, new Vector3 (0,0,0), Quaternion.identity);
	}
}
