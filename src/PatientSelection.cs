/*
 * Lets the player pick a patient with the mouse: btnBoy or btnGirl stores 1 or 2 under the Patient
 * key, moves the tick and enables btnNext. btnNext then loads treatment1 for 1 and treatment2 for
 * any other value, and btnPre returns to main.
 */
using UnityEngine;

public class PatientSelection : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		clickButtons();
	}
	
	void clickButtons(){
		
		if(Input.GetMouseButtonDown(0)){
			Vector2 TouchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		   	RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(TouchPos), Vector2.zero);
		   	if (hit){
				if(hit.transform.name.Equals("btnBoy")){
					PlayerPrefs.SetInt("Patient",1);
					GameObject.Find("tickBoy").renderer.enabled = true;
					GameObject.Find("tickGirl").renderer.enabled = false;
					// Enabling the collider is what lets the raycast hit btnNext at all.
					GameObject.Find("btnNext").collider2D.enabled = true;
					GameObject.Find("btnNext").renderer.enabled = true;
				}else if(hit.transform.name.Equals("btnGirl")){
					PlayerPrefs.SetInt("Patient",2);
					GameObject.Find("tickGirl").renderer.enabled = true;
					GameObject.Find("tickBoy").renderer.enabled = false;
					GameObject.Find("btnNext").collider2D.enabled = true;
					GameObject.Find("btnNext").renderer.enabled = true;
				}else if(hit.transform.name.Equals("btnPre")){
					
					Application.LoadLevel("main");
					
				}else if(hit.transform.name.Equals("btnNext")){
					// Gameover reads the same key to pick its background and restart scene.
					if(PlayerPrefs.GetInt("Patient") == 1){
						Application.LoadLevel("treatment1");
					}else{
						Application.LoadLevel("treatment2");
					}
					
				}
				
			}
		}
	}
}
