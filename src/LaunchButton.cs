/*
 * A click sets the lempar flag on the Launcher's Animator, so Start must fetch that Animator
 * first.
 */
using UnityEngine;

public class LaunchButton : MonoBehaviour {
	public GameObject game;
	public GameObject Launcher;
	public float tapForce;
	public Animator otherObj;
	// Use this for initialization
	void Start () {
		otherObj = Launcher.GetComponent<Animator>();
	}

	void  OnMouseDown () {
	
			otherObj.SetBool("lempar",true);

	
}
}
