/*
 * Starts the game from the title screen: a touch beginning on btnPlay, or a left mouse press on
 * it, loads the patientselection scene.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch t in Input.touches)
		{
			if (t.phase ==TouchPhase.Began)
			{
				
				Vector2 TouchPos = new Vector2(t.position.x, t.position.y);
		   		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(TouchPos), Vector2.zero);
		   		
				if (hit)
				{
					if(hit.transform.name.Equals("btnPlay")){
						Application.LoadLevel("patientselection");
					}
				}
			}
		}
		clickButtons();
	}
	
	void clickButtons(){
		
		// Covers mouse input with the same zero-length raycast, so the button also works where no
		// touches are reported.
		if(Input.GetMouseButtonDown(0)){
			Vector2 TouchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		   	RaycastHit2D hit1 = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(TouchPos), Vector2.zero);
		   	if (hit1){
				if(hit1.transform.name.Equals("btnPlay")){
				
					Application.LoadLevel("patientselection");
				}
			}
		}
	}
}
