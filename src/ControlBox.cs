/*
 * Runs the treatment as a step counter: intControl goes from 0 to 6 as the player taps tools in a
 * fixed order. Steps 0 to 3 spawn a prefab from controls at the tapped tool and show its hint,
 * steps 4 and 5 reveal the plasts and creams, and step 6 waits for btnNext to load gameover. From
 * step 1 to step 4, a tap is also accepted only once the previous tool's spawned copy, found by
 * its "(Clone)" name, has been destroyed by that tool's own script. Update reads ended touches,
 * then clickButtons reads mouse presses, and both advance the same counter.
 */
using UnityEngine;

public class ControlBox : MonoBehaviour {
	
	
	/// <summary>
	/// Spawned in order for the germ-killer, injection, cotton-buds and wound-remover taps, so at
	/// least four entries are needed; the spawned copies are later found by prefab name plus
	/// "(Clone)", so those names must match the names the next step looks up.
	/// </summary>
	public GameObject[] controls;
	
	public GameObject[] plasts;
	
	
	public GameObject[] creams;
	
	/// <summary>
	/// Current step; a tap is acted on only when the hit object's name is the one expected for this
	/// value, so taps on tools out of order do nothing.
	/// </summary>
	int intControl;
	
	// Use this for initialization
	void Start () {
		intControl = 0;
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch touch in Input.touches)
		{
			// Only the end of a touch counts as a tap, so a finger resting or dragging does not
			// take a step.
			if (touch.phase ==TouchPhase.Ended)
			{
				Vector2 TouchPos = new Vector2(touch.position.x, touch.position.y);
		   		// A zero-length cast at the touch's world point returns the 2D collider lying
		   		// under that point, if any.
		   		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(TouchPos), Vector2.zero);
		   		if (hit)
				{
				if(hit.transform.name.Equals("germ-killer") && intControl == 0 ){
						
					Instantiate(controls[0], hit.transform.position, Quaternion.identity);
					GameObject.Find("germ-hint").renderer.enabled = true;
					
					intControl = 1;
				}else if(hit.transform.name.Equals("injection") && intControl == 1 && GameObject.Find("germ-killer(Clone)")==null ){
						
					// Reached only after the germ-killer copy has removed itself, which happens
					// once it has counted five germs.
					Instantiate(controls[1], hit.transform.position, Quaternion.identity);
					
					GameObject.Find("injection-hint").renderer.enabled = true;
					
					intControl = 2;
				}else if(hit.transform.name.Equals("cotton-buds") && intControl == 2 && GameObject.Find("injection(Clone)")==null){
					
					Debug.Log("Bud");
						
					Instantiate(controls[2], hit.transform.position, Quaternion.identity);
						
					GameObject.Find("pimple-hint").renderer.enabled = true;
						
					intControl = 3;
				}else if(hit.transform.name.Equals("wound-remover") && intControl == 3 && GameObject.Find("cotton-buds(Clone)")==null){
						
					Instantiate(controls[3], hit.transform.position, Quaternion.identity);
					
					GameObject.Find("wound-hint").renderer.enabled = true;
					intControl = 4;
						
				}else if(hit.transform.name.Equals("plast") && intControl == 4 && GameObject.Find("wound-remover(Clone)")==null ){
						
					// This step spawns nothing: it swaps the plast animation and hint for the
					// cream ones and reveals every plast sprite.
					GameObject.Find("plastanim").renderer.enabled = false;
					GameObject.Find("creamanim").renderer.enabled = true;
					
					GameObject.Find("plast-hint").renderer.enabled = false;
					GameObject.Find("cream-hint").renderer.enabled = true;
					
					for(int i=0;i<plasts.Length;i++){
						plasts[i].renderer.enabled = true;
					}
					intControl = 5;
				}else if(hit.transform.name.Equals("cream") && intControl == 5 ){
						
					// The last tool step hides the pain faces, shows the happy face and reveals
					// btnNext, which step 6 then accepts.
					GameObject.Find("cream-hint").renderer.enabled = false;
					GameObject.Find("shocked").renderer.enabled = false;
					GameObject.Find("pain").renderer.enabled = false;
					GameObject.Find("happy").renderer.enabled = true;
						
					GameObject.Find("btnNext").renderer.enabled = true;
					
					for(int i=0;i<creams.Length;i++){
						creams[i].renderer.enabled = true;
					}
					intControl = 6;
				}else if(hit.transform.name.Equals("btnNext") && intControl == 6 ){
						
					Application.LoadLevel("gameover");
						
				}
			}
			}
		}
		// Mouse presses go through the same checks; both paths share intControl, so a step taken
		// by either one counts for both.
		clickButtons();
	}
	
	/// <summary>
	/// Repeats the touch chain step for step, but reacts on the frame the left mouse button goes
	/// down; a change to one chain must be made to the other too.
	/// </summary>
	void clickButtons(){
				
		if(Input.GetMouseButtonDown(0)){
			Vector2 TouchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		   	RaycastHit2D hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(TouchPos), Vector2.zero);
		   	if (hit1){
			if(hit1.transform.name.Equals("germ-killer") && intControl == 0 ){
					
				Instantiate(controls[0], hit1.transform.position, Quaternion.identity);
				GameObject.Find("germ-hint").renderer.enabled = true;
					
				intControl = 1;
			}else if(hit1.transform.name.Equals("injection") && intControl == 1 && GameObject.Find("germ-killer(Clone)")==null){
					
				Instantiate(controls[1], hit1.transform.position, Quaternion.identity);
				GameObject.Find("injection-hint").renderer.enabled = true;
					
				intControl = 2;
			}else if(hit1.transform.name.Equals("cotton-buds") && intControl == 2 && GameObject.Find("injection(Clone)")==null){
					
				Debug.Log("Bud");
					
				Instantiate(controls[2], hit1.transform.position, Quaternion.identity);
					
				GameObject.Find("pimple-hint").renderer.enabled = true;
				intControl = 3;
			}else if(hit1.transform.name.Equals("wound-remover") && intControl == 3 && GameObject.Find("cotton-buds(Clone)")==null){
					
				Instantiate(controls[3], hit1.transform.position, Quaternion.identity);
					
				GameObject.Find("wound-hint").renderer.enabled = true;
					
				intControl = 4;
					
			}else if(hit1.transform.name.Equals("plast") && intControl == 4 && GameObject.Find("wound-remover(Clone)")==null ){
					
				GameObject.Find("plastanim").renderer.enabled = false;
				GameObject.Find("creamanim").renderer.enabled = true;
					
				GameObject.Find("plast-hint").renderer.enabled = false;
				GameObject.Find("cream-hint").renderer.enabled = true;
					
				for(int i=0;i<plasts.Length;i++){
					plasts[i].renderer.enabled = true;
				}
				intControl = 5;
			}else if(hit1.transform.name.Equals("cream") && intControl == 5 ){
					
				GameObject.Find("cream-hint").renderer.enabled = false;
				GameObject.Find("shocked").renderer.enabled = false;
				GameObject.Find("pain").renderer.enabled = false;
				GameObject.Find("happy").renderer.enabled = true;
					
				GameObject.Find("btnNext").renderer.enabled = true;
					
				for(int i=0;i<creams.Length;i++){
					creams[i].renderer.enabled = true;
				}
				intControl = 6;
			}else if(hit1.transform.name.Equals("btnNext") && intControl == 6 ){
					
				Application.LoadLevel("gameover");
					
			}
		   }
		}
	}
}
