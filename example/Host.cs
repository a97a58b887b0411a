// The host: it does the engine's part for the game's scripts and no more. It builds the five
// levels that the scripts load, in code, with blank placeholder sprites, loads main, and turns
// typed lines into taps, clicks, drags and waits.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host {
	
	/// <summary>
	/// Frames in a second of game time.
	/// </summary>
	const int second = 50;
	
	const string usage = "commands: tap NAME, click NAME, drag NAME, wait SECONDS";
	
	static void Main(){
		Begin();
		Console.WriteLine(Shown());
		string line;
		while((line = Console.ReadLine()) != null){
			Console.WriteLine(Play(line));
		}
	}
	
	/// <summary>
	/// Registers the five levels and loads main.
	/// </summary>
	public static void Begin(){
		Application.RegisterLevel("main", MainLevel);
		Application.RegisterLevel("patientselection", PatientSelectionLevel);
		Application.RegisterLevel("treatment1", () => TreatmentLevel("boy"));
		Application.RegisterLevel("treatment2", () => TreatmentLevel("girl"));
		Application.RegisterLevel("gameover", GameoverLevel);
		Application.LoadLevel("main");
		Application.RunFrame();
	}
	
	/// <summary>
	/// Plays one typed command and tells the loaded level and the objects shown.
	/// </summary>
	public static string Play(string line){
		string[] words = line.Trim().Split(' ');
		if(words.Length != 2){
			return usage;
		}
		float seconds;
		if(words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)){
			Frames((int)Math.Round(seconds * second));
			return Shown();
		}
		if(words[0] != "tap" && words[0] != "click" && words[0] != "drag"){
			return usage;
		}
		GameObject target = GameObject.Find(words[1]);
		if(target == null){
			return words[1] + " is not in " + Application.loadedLevelName;
		}
		Vector2 point = Camera.main.WorldToScreenPoint(target.transform.position);
		if(words[0] == "click"){
			Input.SetClick(point);
		}else{
			for(int i = 0; i < (words[0] == "tap" ? 1 : second); i++){
				Input.SetTouch(words[0] == "tap" ? TouchPhase.Began : TouchPhase.Moved, point);
				Application.RunFrame();
			}
			Input.SetTouch(TouchPhase.Ended, point);
		}
		Application.RunFrame();
		return Shown();
	}
	
	static void Frames(int count){
		for(int i = 0; i < count; i++){
			Application.RunFrame();
		}
	}
	
	static string Shown(){
		List<string> names = new List<string>();
		foreach(GameObject o in Application.objects){
			if(o.renderer != null && o.renderer.enabled){
				names.Add(o.name);
			}
		}
		return Application.loadedLevelName + ": " + string.Join(" ", names);
	}
	
	static void MainLevel(){
		Put("btnPlay", 0f, 0f, 2f, true);
		new GameObject("MainScreen").AddComponent<MainScreen>();
	}
	
	static void PatientSelectionLevel(){
		Put("btnBoy", -3f, 0f, 2f, true);
		Put("btnGirl", 3f, 0f, 2f, true);
		Put("btnPre", -6f, 3f, 1f, true);
		Hide(Put("tickBoy", -3f, 1.5f, 0.5f, false));
		Hide(Put("tickGirl", 3f, 1.5f, 0.5f, false));
		Hide(Put("btnNext", 6f, 3f, 1f, true)).collider2D.enabled = false;
		new GameObject("PatientSelection").AddComponent<PatientSelection>();
	}
	
	/// <summary>
	/// Tool buttons along the bottom, and a row of targets for each tool above them.
	/// </summary>
	static void TreatmentLevel(string patient){
		string[] buttons = { "germ-killer", "injection", "cotton-buds", "wound-remover", "plast", "cream" };
		for(int i = 0; i < buttons.Length; i++){
			Put(buttons[i], -6f + 2.4f * i, -4f, 1f, true);
		}
		Hide(Put("btnNext", 7f, 3.5f, 1f, true));
		Put("shocked", 0f, 4.5f, 0.5f, false);
		Put("killeranim", 0f, 4.5f, 0.5f, false);
		Put(patient, 0f, 4.5f, 0.5f, false).AddComponent<Patient>();
		string[] hidden = { "germ-hint", "injection-hint", "pimple-hint", "wound-hint", "plast-hint", "cream-hint", "pain", "happy", "injectanim", "cottonanim", "woundanim", "plastanim", "creamanim", "closed_eyes" };
		foreach(string name in hidden){
			Hide(Put(name, 0f, 4.5f, 0.5f, false));
		}
		foreach(GameObject germ in Targets("germ", 5, -5f, 3f, 2f, 0.5f)){
			germ.AddComponent<Rigidbody2D>().isKinematic = true;
		}
		Targets("swollen", 3, -3f, 1.5f, 3f, 0.6f);
		Targets("pimple", 5, -3f, 0f, 1.2f, 0.4f);
		Targets("wound", 3, -2f, -2f, 1.5f, 0.5f);
		
		ControlBox box = new GameObject("ControlBox").AddComponent<ControlBox>();
		Injection injection = Tool<Injection>("injection");
		injection.sprite = new Sprite[] { new Sprite(), new Sprite(), new Sprite() };
		box.controls = new GameObject[] { Tool<GermKiller>("germ-killer").gameObject, injection.gameObject, Tool<Cotton>("cotton-buds").gameObject, Tool<WoundRemover>("wound-remover").gameObject };
		box.plasts = new GameObject[] { Hide(Put("plaster", -1f, 4f, 0.5f, false)), Hide(Put("plaster", 1f, 4f, 0.5f, false)) };
		box.creams = new GameObject[] { Hide(Put("creamed", -1f, 4f, 0.5f, false)), Hide(Put("creamed", 1f, 4f, 0.5f, false)) };
	}
	
	static void GameoverLevel(){
		Gameover gameover = new GameObject("Gameover").AddComponent<Gameover>();
		gameover.bg = new GameObject[] { Put("bgBoy", 0f, 0f, 3f, false), Put("bgGirl", 0f, 0f, 3f, false) };
		Put("btnHome", -3f, -3f, 1f, true);
		Put("btnRestart", 3f, -3f, 1f, true);
		new GameObject("InterstitialAdMob").AddComponent<InterstitialAdMob>();
	}
	
	/// <summary>
	/// A shown object with a blank sprite of the given size, and a box collider as big where asked.
	/// </summary>
	static GameObject Put(string name, float x, float y, float size, bool collider, bool prefab = false){
		GameObject o = new GameObject(name, prefab);
		o.transform.position = new Vector3(x, y, 0f);
		SpriteRenderer r = o.AddComponent<SpriteRenderer>();
		r.sprite = new Sprite();
		r.size = new Vector2(size, size);
		if(collider){
			o.AddComponent<Collider2D>().size = r.size;
		}
		return o;
	}
	
	static GameObject Hide(GameObject o){
		o.renderer.enabled = false;
		return o;
	}
	
	/// <summary>
	/// A row of count objects tagged tag and named tag1, tag2 and on.
	/// </summary>
	static List<GameObject> Targets(string tag, int count, float x, float y, float spacing, float size){
		List<GameObject> row = new List<GameObject>();
		for(int i = 0; i < count; i++){
			GameObject o = Put(tag + (i + 1), x + spacing * i, y, size, true);
			o.tag = tag;
			row.Add(o);
		}
		return row;
	}
	
	static T Tool<T>(string name) where T : MonoBehaviour, new() {
		return Put(name, 0f, 0f, 0.8f, true, true).AddComponent<T>();
	}
}
