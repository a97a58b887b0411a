/*
 * Drags the germ-killer tool after the moving touch, inside screen bounds set in Start, and counts
 * each germ it touches. At five germs it removes itself and shows the injection animation, which
 * lets ControlBox accept the injection tap.
 */
using UnityEngine;

public class GermKiller : MonoBehaviour {
	
	

	public Camera cam;

	float maxWidth;
	float maxHeight;
	

	int intGerm;
	
	// Use this for initialization
	void Start () {
		
		intGerm = 0;
		if(cam == null){
			cam = Camera.main;
		}
		Vector3 upperCorner = new Vector3(Screen.width,Screen.height,0);
		Vector3 worldCorner = cam.ScreenToWorldPoint(upperCorner);
		float halfWidth = renderer.bounds.extents.x;
		float halfHeight = renderer.bounds.extents.y;
		maxWidth = worldCorner.x-halfWidth;
		maxHeight = worldCorner.y-halfHeight;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch t in Input.touches)
		{
			if (t.phase == TouchPhase.Moved)
			{
				
				Vector3 mousePosition = cam.ScreenToWorldPoint(Input.mousePosition);
				Vector3 targetPos = new Vector3(mousePosition.x, mousePosition.y, 0);
        		float targetX = Mathf.Clamp(targetPos.x, -maxWidth, maxWidth);
				float targetY = Mathf.Clamp(targetPos.y, -maxHeight, maxHeight);
				targetPos = new Vector3(targetX,targetY,targetPos.z);
        		// Moves at most 5 world units per second for each moving touch, e.g. about 0.083
        		// units in a 60 fps frame.
        		transform.position = Vector3.MoveTowards(transform.position,targetPos, Time.deltaTime * 5.0f);
			
			}
		}
		
		 if(intGerm==5){
			Destroy (transform.gameObject);
			GameObject.Find("killeranim").renderer.enabled = false;
				
			GameObject.Find("injectanim").renderer.enabled = true;
			GameObject.Find("germ-hint").renderer.enabled = false;
			
		}
		
		
	
	}
	
	void OnTriggerEnter2D(Collider2D col){
		
		
		if(col.transform.tag.Equals("germ")){
			// Turning off kinematic hands the germ to physics, and disabling its collider keeps
			// the same germ from being counted twice.
			col.attachedRigidbody.isKinematic = false;
			
			col.collider2D.enabled = false;
			intGerm++;
		}
	}
}
