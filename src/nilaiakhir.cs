/*
 * Each frame saves the current score as the highscore when it beats the stored one, then shows
 * both values.
 */
using UnityEngine;

public class nilaiakhir : MonoBehaviour {

	public TextMesh nilaimu;
	public TextMesh nilaitinggi;

	void Update () {

		if (ScoreManager.nilai > PlayerPrefs.GetInt ("highscore"))
			PlayerPrefs.SetInt ("highscore", ScoreManager.nilai);

		nilaitinggi.text = "" + PlayerPrefs.GetInt ("highscore");
		nilaimu.text = "" + ScoreManager.nilai;
	}
}
