/*
 * Event 164 has no click handler: talkLeftBudahBeforeLotus runs it when budahFlower is 0. The
 * parent statue speaks one line, both characters rest, and the result is set.
 */
using UnityEngine;
using System.Collections;

public class talkLeftBudah4Left : EventEditor {
	DoubleBudah budah;

	// Use this for initialization
	void Start () {
		this.setEventId(164);
		budah = this.GetComponentInParent <DoubleBudah> ();
	}

	public override IEnumerator eventCoroutine () {
		hoyeonController.Stand ();
		budah.Talk ();
		yield return this.startDialogue (0);
		budah.Stand ();
		hoyeonController.Idle ();
		this.setResultCondition ();
	}
}
