using UnityEngine;

/// <summary>
/// Derives height from depth: z 10 gives y 1, z 0 gives y 2.
/// </summary>
public class sorting : MonoBehaviour {

	public SpriteRenderer Sprite;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 position = transform.position;
		position.y = 2 - (transform.position.z/10);
		transform.position = position;
		
	
	}
}
