/*
 * Event 167 has no click handler: talkLeftBudahBeforeLotus runs its eventCoroutine when
 * budahFlower is 3. The parent statue speaks one line, both characters rest, and the result is
 * set.
 */
using UnityEngine;
using System.Collections;

public class talkLeftBudah1Left : EventEditor {
	DoubleBudah budah;

	// Use this for initialization
	void Start () {
		this.setEventId(167);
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
