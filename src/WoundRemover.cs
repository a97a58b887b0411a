/*
 * Drags the wound-remover tool after the moving touch and fades each wound it enters. After three
 * wounds are destroyed it removes itself and swaps the wound animation and hint for the plast
 * ones, which lets ControlBox accept the plast tap.
 */
using UnityEngine;

public class WoundRemover : MonoBehaviour {
	
	public Camera cam;

	float maxWidth;
	float maxHeight;
	
	Color color;
	int intWound;
	
	// Use this for initialization
	void Start () {
		intWound = 0;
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
				
				// Position comes from Input.mousePosition, not from the touch t, and this step
				// runs once per moving touch.
				Vector3 mousePosition = cam.ScreenToWorldPoint(Input.mousePosition);
				Vector3 targetPos = new Vector3(mousePosition.x, mousePosition.y, 0);
        		float targetX = Mathf.Clamp(targetPos.x, -maxWidth, maxWidth);
				float targetY = Mathf.Clamp(targetPos.y, -maxHeight, maxHeight);
				targetPos = new Vector3(targetX,targetY,targetPos.z);
        		transform.position = Vector3.MoveTowards(transform.position,targetPos, Time.deltaTime * 5.0f);
			
			}
		
		}
		
		if(intWound==3){
			
			// Destroy takes effect at the end of the frame, so the lines below still run.
			Destroy (transform.gameObject);
				GameObject.Find("woundanim").renderer.enabled = false;
				
				GameObject.Find("plastanim").renderer.enabled = true;
				GameObject.Find("wound-hint").renderer.enabled = false;
				GameObject.Find("plast-hint").renderer.enabled = true;
			
		}
		
	}
	
	
	void OnTriggerEnter2D(Collider2D col){
		
		if(col.transform.tag.Equals("wound")){
			
			color = col.renderer.material.color;
			// Each entry takes 0.2 off alpha, so from 1.0 a wound is removed on its fifth entry;
			// intWound rises only on removal.
			color.a -= 0.2f;
			col.renderer.material.color = color;
			if (col.renderer.material.color.a < 0.1) 
			{
				
				Debug.Log("Pimple int:"+intWound);
				Destroy (col.gameObject);
				intWound++;
			}
			
		}
		
		
	}
}
