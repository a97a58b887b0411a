/*
 * Plays the game as a player would: the constructor clears PlayerPrefs and runs Host.Begin, then
 * each test opens a level with Open, sends command lines through Host.Play and checks the loaded
 * level name, which objects render, their alpha and where tool clones sit. The steps table holds
 * each tool's commands in the order the treatment needs them, so Treat can bring treatment1 to the
 * start of any later tool. Rub builds the back-and-forth drags for the cotton and wound steps. The
 * text Host.Play returns is ignored, and only the engine's static state is read.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each part of the game played through the host's levels with a player's taps, clicks,
/// drags and waits.
/// </summary>
public class PlayTests {
	
	/// <summary>
	/// The commands that play each tool's step to its end.
	/// </summary>
	static readonly string[][] steps = {
		new string[] { "tap germ-killer", "drag germ1", "drag germ1", "drag germ5", "drag germ5" },
		new string[] { "tap injection", "drag swollen1", "wait 2", "drag swollen2", "wait 2", "drag swollen3", "wait 2", "wait 1" },
		Rub("cotton-buds", "pimple1", "pimple5"),
		Rub("wound-remover", "wound3", "wound1")
	};
	
	/// <summary>
	/// RegisterLevel overwrites by name, so running Begin before every test adds no duplicates, and
	/// its RunFrame swaps the last test's level for main.
	/// </summary>
	public PlayTests(){
		PlayerPrefs.DeleteAll();
		Host.Begin();
	}
	
	/// <summary>
	/// Gives eleven lines: the tap, then five drags to from alternating with five drags to to,
	/// ending on to. The cotton test splits them at index 2 and at the last line to check the
	/// fourth and fifth meetings with pimple5.
	/// </summary>
	static string[] Rub(string tool, string from, string to){
		List<string> lines = new List<string> { "tap " + tool };
		for(int i = 0; i < 5; i++){
			lines.Add("drag " + from);
			lines.Add("drag " + to);
		}
		return lines.ToArray();
	}
	
	static void Play(params string[] lines){
		foreach(string line in lines){
			Host.Play(line);
		}
	}
	
	/// <summary>
	/// Loads the level and runs its first frame.
	/// </summary>
	static void Open(string level){
		// The first frame builds the level only at its end, because a load is done after Update.
		// The second frame calls the new scripts' Start and runs their first Update.
		Application.LoadLevel(level);
		Application.RunFrame();
		Application.RunFrame();
	}
	
	/// <summary>
	/// Opens treatment1 and plays its first count tool steps.
	/// </summary>
	static void Treat(int count){
		// steps[0] is the germ killer, so Treat(2) finishes the germ killer and the injection and
		// leaves the cotton step next.
		Open("treatment1");
		for(int i = 0; i < count; i++){
			Play(steps[i]);
		}
	}
	
	/// <summary>
	/// An absent name gives true, as TrueForAll on an empty list does. Where names repeat, as with
	/// the two plaster and the two creamed objects, every one of them must render.
	/// </summary>
	static bool Shown(string name){
		return Application.objects.FindAll(o => o.name == name).TrueForAll(o => o.renderer.enabled);
	}
	
	/// <summary>
	/// Find gives null once the object is destroyed, so this throws for a removed target; tests
	/// check those with Assert.Null instead.
	/// </summary>
	static float Alpha(string name){
		return GameObject.Find(name).renderer.material.color.a;
	}
	
	[Fact]
	public void PlayOpensPatientSelectionByTouchAndByClick(){
		Play("tap btnPlay");
		Assert.Equal("patientselection", Application.loadedLevelName);
		Open("main");
		Play("click btnPlay");
		Assert.Equal("patientselection", Application.loadedLevelName);
	}
	
	[Fact]
	public void PatientSelectionStoresThePickAndOpensItsTreatment(){
		Open("patientselection");
		Play("click btnGirl");
		// The pick is kept under Patient: 2 for the girl and 1 for the boy, and a later pick
		// replaces an earlier one.
		Assert.Equal(2, PlayerPrefs.GetInt("Patient"));
		Play("click btnBoy");
		Assert.Equal(1, PlayerPrefs.GetInt("Patient"));
		Assert.True(Shown("tickBoy"));
		Assert.False(Shown("tickGirl"));
		// The host builds btnNext hidden with its collider off, so a pick must turn both on.
		Assert.True(Shown("btnNext") && GameObject.Find("btnNext").collider2D.enabled);
		Play("click btnNext");
		Assert.Equal("treatment1", Application.loadedLevelName);
		
		Open("patientselection");
		Play("click btnGirl", "click btnNext");
		Assert.Equal("treatment2", Application.loadedLevelName);
		Open("patientselection");
		Play("click btnPre");
		Assert.Equal("main", Application.loadedLevelName);
	}
	
	[Fact]
	public void TreatmentStepsRunInOrderToGameover(){
		string[] tools = { "germ-killer", "injection", "cotton-buds", "wound-remover" };
		string[] hints = { "germ-hint", "injection-hint", "pimple-hint", "wound-hint" };
		Open("treatment1");
		for(int i = 0; i < steps.Length; i++){
			Play(steps[i][0]);
			GameObject clone = GameObject.Find(tools[i] + "(Clone)");
			// The clone appears on its button; for example, injection, the second button, sits at
			// x = -6 + 2.4 = -3.6 and y = -4.
			Assert.Equal(GameObject.Find(tools[i]).transform.position, clone.transform.position);
			Assert.True(Shown(hints[i]));
			Play(steps[i][1..]);
		}
		Play("tap plast");
		Assert.False(Shown("plastanim") || Shown("plast-hint"));
		Assert.True(Shown("creamanim") && Shown("cream-hint") && Shown("plaster"));
		Play("tap cream");
		Assert.False(Shown("cream-hint") || Shown("shocked") || Shown("pain"));
		Assert.True(Shown("happy") && Shown("btnNext") && Shown("creamed"));
		Play("tap btnNext");
		Assert.Equal("gameover", Application.loadedLevelName);
	}
	
	[Fact]
	public void GermKillerFreesFiveGermsThenHandsOverToTheInjection(){
		Open("treatment1");
		Play("tap germ-killer", "drag germ1", "drag germ1");
		GameObject germ = GameObject.Find("germ1");
		Assert.Equal(germ.transform.position, GameObject.Find("germ-killer(Clone)").transform.position);
		Assert.False(germ.GetComponent<Rigidbody2D>().isKinematic || germ.collider2D.enabled);
		Assert.True(GameObject.Find("germ2").GetComponent<Rigidbody2D>().isKinematic);
		// Germs sit at x = -5, -3, -1, 1 and 3, so dragging from germ1 to germ5 crosses germ2 to
		// germ4, which no line targets directly.
		Play("drag germ5", "drag germ5");
		Assert.Null(GameObject.Find("germ-killer(Clone)"));
		Assert.False(Shown("killeranim") || Shown("germ-hint"));
		Assert.True(Shown("injectanim"));
	}
	
	[Fact]
	public void InjectionDrainsEachSwellingThenHandsOverToTheCotton(){
		Treat(1);
		Play("tap injection", "drag swollen1");
		GameObject clone = GameObject.Find("injection(Clone)");
		Vector3 stopped = clone.transform.position;
		Assert.True(Shown("pain"));
		Assert.False(Shown("shocked"));
		float alpha = Alpha("swollen1");
		Play("drag swollen2");
		Assert.Equal(stopped, clone.transform.position);
		// A drag runs 51 frames: 50 Moved frames and the one after Ended. Over them, swollen1
		// fades by 0.51 while the stopped clone stays put.
		Assert.Equal(alpha - 0.51f, Alpha("swollen1"), 3);
		// One second is 50 frames. By then swollen1 is destroyed and the injection shows sprite[0]
		// again.
		Play("wait 1");
		Assert.Null(GameObject.Find("swollen1"));
		Assert.Same(clone.GetComponent<Injection>().sprite[0], clone.GetComponent<SpriteRenderer>().sprite);
		Assert.True(Shown("shocked"));
		Assert.False(Shown("pain"));
		Play("drag swollen2", "wait 2", "drag swollen3", "wait 2");
		Assert.Same(clone.GetComponent<Injection>().sprite[2], clone.GetComponent<SpriteRenderer>().sprite);
		Assert.False(Shown("injectanim") || Shown("injection-hint"));
		Assert.True(Shown("cottonanim"));
		// The clone outlives the end of the step and is gone one second later.
		Assert.NotNull(GameObject.Find("injection(Clone)"));
		Play("wait 1");
		Assert.Null(GameObject.Find("injection(Clone)"));
	}
	
	[Fact]
	public void CottonFadesEachPimpleUntilItsFifthMeeting(){
		Treat(2);
		Play("tap cotton-buds", "drag pimple1");
		// One meeting takes 0.2 off the alpha: 1 - 0.2 = 0.8.
		Assert.Equal(0.8f, Alpha("pimple1"), 3);
		Play(steps[2][2..^1]);
		Assert.Null(GameObject.Find("pimple1"));
		// Indexes 2 to 9 of the step give pimple1 its second to fifth meetings and pimple5 its
		// first four, leaving 1 - 4 times 0.2 = 0.2.
		Assert.Equal(0.2f, Alpha("pimple5"), 3);
		Play(steps[2][^1]);
		Assert.Null(GameObject.Find("pimple5"));
		Assert.Null(GameObject.Find("cotton-buds(Clone)"));
		Assert.False(Shown("cottonanim") || Shown("pimple-hint"));
		Assert.True(Shown("woundanim"));
	}
	
	[Fact]
	public void WoundRemoverClearsThreeWoundsThenShowsThePlaster(){
		Treat(3);
		Play("tap wound-remover", "drag wound3");
		Assert.Equal(0.8f, Alpha("wound3"), 3);
		Play(steps[3][2..]);
		// The wounds sit at x = -2, -0.5 and 1, so wound2 must be cleared on the way between
		// wound3 and wound1, the only drag targets.
		Assert.True(Application.objects.TrueForAll(o => o.tag != "wound"));
		Assert.Null(GameObject.Find("wound-remover(Clone)"));
		Assert.False(Shown("woundanim") || Shown("wound-hint"));
		Assert.True(Shown("plastanim") && Shown("plast-hint"));
	}
	
	[Fact]
	public void PatientClosesEyesFromThreeToThreeAndAHalfSeconds(){
		Open("treatment1");
		// Open has already run one frame, so 2.9 s adds 145 frames for 146 in all, which is 2.92
		// s. Adding 0.2 s brings 3.12 s, 0.5 s more brings 3.62 s, and 3 s more brings 6.62 s,
		// when the eyes are closed again.
		Play("wait 2.9");
		Assert.False(Shown("closed_eyes"));
		Play("wait 0.2");
		Assert.True(Shown("closed_eyes"));
		Play("wait 0.5");
		Assert.False(Shown("closed_eyes"));
		Play("wait 3");
		Assert.True(Shown("closed_eyes"));
	}
	
	[Fact]
	public void GameoverShowsTheBoyForPatientOneAndLeaves(){
		PlayerPrefs.SetInt("Patient", 1);
		Open("gameover");
		Assert.True(Shown("bgBoy"));
		Assert.False(Shown("bgGirl"));
		Play("tap btnRestart");
		Assert.Equal("treatment1", Application.loadedLevelName);
		Open("gameover");
		Play("tap btnHome");
		Assert.Equal("main", Application.loadedLevelName);
	}
	
	[Fact]
	public void InterstitialIsShownOnceLoaded(){
		TextWriter console = System.Console.Out;
		StringWriter output = new StringWriter();
		// Captures everything the scripts print, since print and Debug.Log write to the console
		// here.
		System.Console.SetOut(output);
		try{
			Open("gameover");
			Play("wait 1");
		}finally{
			// Restored even when the test fails, so later tests do not write into this writer.
			System.Console.SetOut(console);
		}
		Assert.Equal("HandleInterstitialLoaded event received.\nHandleInterstitialOpened event received\nHandleInterstitialClosing event received\nHandleInterstitialClosed event received\n", output.ToString().Replace("\r", ""));
	}
	
	[Fact]
	public void ToolTappedOutOfItsStepOrBeforeThePreviousToolIsDoneDoesNothing(){
		Open("treatment1");
		// Only the germ killer may start the treatment; taps on injection, plast, cream and
		// btnNext before it change nothing.
		Play("tap injection", "tap plast", "tap cream", "tap btnNext");
		Assert.Null(GameObject.Find("injection(Clone)"));
		Assert.False(Shown("injection-hint") || Shown("cream-hint") || Shown("happy"));
		Assert.Equal("treatment1", Application.loadedLevelName);
		// The injection stays locked while the germ killer's step is unfinished.
		Play("tap germ-killer", "tap injection");
		Assert.Null(GameObject.Find("injection(Clone)"));
		Assert.False(Shown("injection-hint"));
	}
	
	[Fact]
	public void NextCannotBeHitBeforeAPatientIsPicked(){
		Open("patientselection");
		// btnNext's collider is off, so neither a click nor a tap reaches it.
		Play("click btnNext", "tap btnNext");
		Assert.Equal("patientselection", Application.loadedLevelName);
	}
	
	[Fact]
	public void GameoverWithPatientUnsetShowsTheGirlAndRestartsHers(){
		Open("gameover");
		// With the key unset it reads 0, and gameover shows the girl and restarts treatment2.
		Assert.True(Shown("bgGirl"));
		Assert.False(Shown("bgBoy"));
		Play("tap btnRestart");
		Assert.Equal("treatment2", Application.loadedLevelName);
	}
	
	[Theory]
	[InlineData(0, "germ-killer")]
	[InlineData(1, "injection")]
	[InlineData(2, "cotton-buds")]
	public void ToolDraggedPastTheTopEdgeStopsAtTheEdge(int step, string tool){
		Treat(step);
		Play("tap " + tool);
		// World point (-7, 8) maps to screen point (64, 624) at 48 pixels per unit, above the
		// 480-pixel screen.
		Vector3 above = Camera.main.WorldToScreenPoint(new Vector3(-7f, 8f, 0f));
		// Runs 150 Moved frames, three seconds of game time, and sends no Ended touch.
		for(int i = 0; i < 150; i++){
			Input.SetTouch(TouchPhase.Moved, above);
			Application.RunFrame();
		}
		GameObject clone = GameObject.Find(tool + "(Clone)");
		float top = Camera.main.ScreenToWorldPoint(new Vector3(0f, Screen.height, 0f)).y;
		// The top edge is at y = 5 and the clone's 0.8 sprite has extents of 0.4, so the clone
		// must stop at y = 4.6.
		Assert.Equal(top - clone.renderer.bounds.extents.y, clone.transform.position.y, 3);
	}
}
