using UnityEngine;

public class NextLevelTrigger : MonoBehaviour {

	public int batas;
	public string NextLevel;

	// Update is called once per frame
	void Update () {
		// Strictly greater: with batas 10 the next level loads at score 11.
		if(ScoreManager.nilai>batas)
		Application.LoadLevel(NextLevel);
	}
}
