/*
 * While the mouse button is held and mulai is 1, shows the aim sprite and turns this object toward
 * the cursor; on release it hides the sprite and stops aiming.
 */
using UnityEngine;

public class folowtarget : MonoBehaviour {

	public Camera MainCamera;
	public int gerak;
	public SpriteRenderer AimSprite;

	// Use this for initialization
	void Start () {
		AimSprite.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {

		kursor ();

		if (Input.GetMouseButtonDown(0)){
		
			gerak=1;
		}
		
		if (Input.GetMouseButtonUp(0)){
			AimSprite.enabled=false;
			gerak=0;
		}
	

	
	}

	public void kursor(){
		if (gerak==1&&tembak1.mulai==1){
			AimSprite.enabled=true;
			float dx = Input.mousePosition.x - MainCamera.WorldToScreenPoint(transform.position).x;
			float dy = Input.mousePosition.y - MainCamera.WorldToScreenPoint(transform.position).y;
		
			float angle = Mathf.Rad2Deg * Mathf.Atan2(dy, dx);
			
			// Screen angle maps to yaw: a cursor straight above gives 90 degrees and yaw 0, and
			// one directly to the right gives 0 degrees and yaw 90.
			transform.eulerAngles=new Vector3 (0,-(angle)+90, 0);
			
		}
	
	}
}
