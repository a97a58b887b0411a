/*
 * Drags the cotton tool after the moving touch and fades each pimple it enters, counting a pimple
 * only when it is destroyed. Start works out the drag bounds, OnTriggerEnter2D does the fading and
 * counting, and Update ends the stage at five pimples by removing the tool and switching to the
 * wound animation.
 */
using UnityEngine;

public class Cotton : MonoBehaviour {
	
	
	public Camera cam;

	float maxWidth;
	float maxHeight;
	
	Color color;
	
	int intPimples;
	// Use this for initialization
	void Start () {
		
		intPimples = 0;
		if(cam == null){
			cam = Camera.main;
		}
		Vector3 upperCorner = new Vector3(Screen.width,Screen.height,0);
		Vector3 worldCorner = cam.ScreenToWorldPoint(upperCorner);
		float halfWidth = renderer.bounds.extents.x;
		float halfHeight = renderer.bounds.extents.y;
		// With the top-right corner at world x 5 and a half-width of 0.5, x is later clamped to
		// -4.5..4.5; the lower bound mirrors the upper, which matches the screen only for a camera
		// centered on the origin.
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
        		transform.position = Vector3.MoveTowards(transform.position,targetPos, Time.deltaTime * 5.0f);
			
			}
		
		}	
		 if(intPimples==5){
	
			// Destroy takes effect at the end of the frame, so the Find calls below still run.
			Destroy (transform.gameObject);
				GameObject.Find("cottonanim").renderer.enabled = false;
				
				GameObject.Find("woundanim").renderer.enabled = true;
				
				GameObject.Find("pimple-hint").renderer.enabled = false;
					
		}
		
	}
	
	
	void OnTriggerEnter2D(Collider2D col){
		
		if(col.transform.tag.Equals("pimple")){
		
			color = col.renderer.material.color;
			// Each entry takes 0.2 off alpha, so from 1.0 a pimple falls below 0.1 on its fifth
			// entry (0.8, 0.6, 0.4, 0.2, about 0).
			color.a -= 0.2f;
			col.renderer.material.color = color;
			if (col.renderer.material.color.a < 0.1) 
			{
				
				Debug.Log("Pimple int:"+intPimples);
				Destroy (col.gameObject);
				intPimples++;
			}
		}
	
	}
}
