/*
 * Follows the moving touch until the injection enters a swollen spot, then holds still while that
 * spot fades. Each faded spot is destroyed, the tool's sprite advances, the face goes from pain
 * back to shocked and dragging resumes. After three spots the tool is removed one second later and
 * the cotton animation is shown.
 */
using UnityEngine;

public class Injection : MonoBehaviour {
	
	public Camera cam;
	
	/// <summary>
	/// At least three entries are needed: after the nth spot is removed, entry n-1 is shown.
	/// </summary>
	public Sprite[] sprite;
	
	float maxWidth;
	float maxHeight;
	
	Color color;
	int intSwollen;
	
	/// <summary>
	/// Set to 1 on entering a swollen spot and back to 0 when that spot is destroyed; blocks
	/// dragging in between.
	/// </summary>
	int stopDrag;
	// Use this for initialization
	void Start () {
		
		intSwollen = 0;
		stopDrag = 0;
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
		
		if(stopDrag == 0){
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
		}
		
		
		 if(intSwollen==3){
			// Until the delayed destroy fires, this block runs again every frame because the count
			// stays at 3.
			Destroy (transform.gameObject,1.0f);
				GameObject.Find("injectanim").renderer.enabled = false;
				
				GameObject.Find("cottonanim").renderer.enabled = true;
				
				GameObject.Find("injection-hint").renderer.enabled = false;
		}
		
		
	
	}
	
	void OnTriggerEnter2D(Collider2D col){
		if(col.transform.tag.Equals("swollen")){
			GameObject.Find("shocked").renderer.enabled = false;
			GameObject.Find("pain").renderer.enabled = true;
			stopDrag = 1;
			
		}
			
	}
	
	
	void OnTriggerStay2D(Collider2D col){
		if(col.transform.tag.Equals("swollen")){
			color = col.renderer.material.color;
			// Fades 0.01 per physics step while overlapping, so from alpha 1.0 about 91 steps pass
			// before it is below 0.1, roughly 1.8 s at a 0.02 s fixed step.
			color.a -= 0.01f;
			col.renderer.material.color = color;
			if (col.renderer.material.color.a < 0.1) 
			{
				Debug.Log("Pimple int:"+intSwollen);
				Destroy (col.gameObject);
				intSwollen++;
				stopDrag = 0;
				
				transform.GetComponent<SpriteRenderer>().sprite = sprite[intSwollen-1];
				GameObject.Find("shocked").renderer.enabled = true;
				GameObject.Find("pain").renderer.enabled = false;
			}
		}
	
	}
}
