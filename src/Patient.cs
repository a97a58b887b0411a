/*
 * Makes the patient blink: the closed-eyes sprite shows from 3.0 to 3.5 seconds of each cycle,
 * then the timer restarts; while an eye-droper copy exists the eyes stay open.
 */
using UnityEngine;

public class Patient : MonoBehaviour {
	
	float eyes_time;

	GameObject closed_eyes;
	// Use this for initialization
	void Start () {
		eyes_time = 0.0f;
		closed_eyes = GameObject.Find("closed_eyes");
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		
		eyes_time += Time.deltaTime;
		if(GameObject.Find("eye-droper(Clone)")){
			closed_eyes.renderer.enabled = false;
		}else{
		if(eyes_time>3.0f){
			closed_eyes.renderer.enabled = true;
		}
		
		if(eyes_time> 3.5){
			closed_eyes.renderer.enabled = false;
			eyes_time = 0.0f;
		}
		}
	}
}
