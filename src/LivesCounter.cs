/*
 * Static count of remaining lives, shared by tembak1 and tidakgerak and kept across scene loads.
 */
using UnityEngine;

public class LivesCounter : MonoBehaviour {
	public static int kesempatan;
	
}
