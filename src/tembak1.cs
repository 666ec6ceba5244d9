/*
 * Runs the launcher from the shared mulai state: 1 arms it and fires on Fire1 release, 0 clears
 * the animator flags, and 3 spends a life to rearm or slides in the abis panel; 4 matches no
 * branch, so firing stays idle.
 */
using UnityEngine;

public class tembak1 : MonoBehaviour {

	public Rigidbody projectile;
	public GameObject abis;
	public static int mulai=1;
	public AudioSource Sound;
	public GameObject LifeIndicator;
	public GameObject Launcher;
	public Animator otherObj;
	
	// Use this for initialization
	void Start () {

		abis.active=false; 
		otherObj = Launcher.GetComponent<Animator>();
		// Static values survive scene loads, so every scene start rearms here.
		mulai = 1;
	}
	
	// Update is called once per frame
	void Update () {
	hilang ();


		
		if (mulai == 1) {
			
			otherObj.SetBool("siap",true);
			
			if (Input.GetButtonUp ("Fire1")) {
				otherObj.SetBool ("tembak", true);
				Instantiate (projectile, transform.position, transform.rotation);
			}
		}
		if (mulai == 0) {

			otherObj.SetBool ("tembak", false);
			otherObj.SetBool ("siap", false);
		}
			
		if (mulai == 3) { 
			if(LivesCounter.kesempatan>0){
				mulai = 1;
				LivesCounter.kesempatan--;
				}
			else{
		if (!(abis.transform.position.z<=0)){
			Sound.mute=false; 
			abis.active=true;
			// Speed scales with the remaining z, so the panel eases in: at z 10 it moves at -20
			// per second.
			var panelSpeed = abis.transform.position.z *-2;
					abis.transform.Translate (Vector3.forward * panelSpeed * Time.deltaTime);
			
			
			
			
			}
		else {

			Vector3 panelPosition = abis.transform.position;
			panelPosition.z=0;
			abis.transform.position = panelPosition;
			
		}
				}
			

					
				
					
		}

		
		
		

		
	}
	
	public void hilang(){
		if (LivesCounter.kesempatan==0){
		Destroy (LifeIndicator.gameObject); 
		}
	
	
	}
	
	
}
