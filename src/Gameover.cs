/*
 * Shows the ending background for the chosen patient and handles taps that begin on btnHome, which
 * loads main, or btnRestart, which reloads the matching treatment scene.
 */
using UnityEngine;

public class Gameover : MonoBehaviour {

	public GameObject[] bg;
	
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when Patient was never set, which falls to the else branch and shows
		// bg[1].
		if(PlayerPrefs.GetInt("Patient") == 1){
			bg[0].renderer.enabled = true;
			bg[1].renderer.enabled = false;
		}else{
			bg[0].renderer.enabled = false;
			bg[1].renderer.enabled = true;	
		}
	}
	
	// Update is called once per frame
	void Update () {
		foreach (Touch t in Input.touches)
		{
			if (t.phase == TouchPhase.Began)
			{
				Vector2 TouchPos = new Vector2(t.position.x, t.position.y);
		   		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(TouchPos), Vector2.zero);
		   		if (hit){
					if(hit.transform.name.Equals("btnHome")){
						Application.LoadLevel("main");
					
				}
					
				if(hit.transform.name.Equals("btnRestart")){
						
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
}
