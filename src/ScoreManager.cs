using UnityEngine;

/// <summary>
/// Displays the static score every frame.
/// </summary>
public class ScoreManager : MonoBehaviour {
	
	public TextMesh teta;
	public static int nilai;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		teta.text = "score : " + nilai;

	}
}
