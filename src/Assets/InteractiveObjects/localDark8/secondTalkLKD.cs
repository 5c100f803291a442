using UnityEngine;
using System.Collections;

/// <summary>
/// Event 174 is a dialogue with the LKD on this object, using the TalkDragon and TalkLion poses,
/// each followed by Close1. It ends with a magic pose and a white fade, during which the LKD
/// switches to Close1_on.
/// </summary>
public class secondTalkLKD : EventEditor {


	LKD lkd;
	
	// Use this for initialization
	void Start () {
		this.setEventId(174);
		this.lkd = GetComponent <LKD> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}
	
	public override IEnumerator eventCoroutine () {
		
		// The fade screen is loaded first because the last part of the event fades to white.
		this.loadFadeScreen ();

		hoyeonController.Stand ();
		
		lkd.TalkDragon ();
		hoyeonController.startAstonish ();
		yield return this.startDialogue (0);
		lkd.Close1 ();
		yield return this.startDialogue (1);


		hoyeonController.Stand ();
		lkd.TalkDragon ();
		yield return this.startDialogue (2);
		// Close1 is followed at once by TalkLion, so the closed pose is shown only for an instant
		// before dialogue 3.
		lkd.Close1 ();
		
		lkd.TalkLion ();
		yield return this.startDialogue (3);
		lkd.Close1 ();
		yield return this.startDialogue (4);

		hoyeonController.startMagic ();
		yield return this.startDialogue (5);
		yield return new WaitForSeconds (0.3f);
		fadeScreen.fadeOutWhite (1.5f);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle ();
		// The state switches 0.5 seconds into the fade-out, hidden while the screen is white, and
		// the result is set only after the 1.5 second fade-in wait.
		lkd.Close1_on ();

		yield return new WaitForSeconds (1f);
		fadeScreen.fadeInWhite ();
		yield return new WaitForSeconds (1.5f);
		
		this.setResultCondition ();
	}
}
