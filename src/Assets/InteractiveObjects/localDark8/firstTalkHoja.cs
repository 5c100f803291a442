/*
 * Event 190: a two-line dialogue in which the player talks, then stands, then returns to Idle, and
 * the result is set.
 */
using UnityEngine;
using System.Collections;

public class firstTalkHoja : EventEditor {
	
	// Use this for initialization
	void Start () {
		this.setEventId(190);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		hoyeonController.Talk ();
		yield return this.startDialogue (0);
		hoyeonController.Stand ();
		yield return this.startDialogue (1);
		hoyeonController.Idle ();
		this.setResultCondition ();
	}
}
