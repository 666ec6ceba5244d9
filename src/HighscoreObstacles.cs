/*
 * Each frame reads the saved highscore and destroys the obstacles whose thresholds it exceeds.
 */
using UnityEngine;

public class HighscoreObstacles : MonoBehaviour {

	public GameObject Obstacle1;
	public GameObject Obstacle2;
	public GameObject Obstacle3;
	public GameObject Obstacle4;
	public GameObject Obstacle5;
	public GameObject Obstacle6;
	public GameObject Obstacle7;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The thresholds are strict: a highscore of 40 removes the first three obstacles, and an
		// unset key reads 0 and removes none.
		if(PlayerPrefs.GetInt ("highscore")>5)
			Destroy(Obstacle1.gameObject);

		if(PlayerPrefs.GetInt ("highscore")>15)
			Destroy(Obstacle2.gameObject);

		if(PlayerPrefs.GetInt ("highscore")>30)
			Destroy(Obstacle3.gameObject);

		if(PlayerPrefs.GetInt ("highscore")>50)
			Destroy(Obstacle4.gameObject);

		if(PlayerPrefs.GetInt ("highscore")>60)
			Destroy(Obstacle5.gameObject);

		if(PlayerPrefs.GetInt ("highscore")>80)
			Destroy(Obstacle6.gameObject);
	}
}
