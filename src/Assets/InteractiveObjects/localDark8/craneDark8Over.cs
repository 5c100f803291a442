/*
 * Event 195 plays a simple dialogue with the crane on this object, setting its Talk pose before
 * the base dialogue and its Idle pose after it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class craneDark8Over : SimpleDialogueEventEditor {

	Crane_dark8 crane;

	// Use this for initialization
	void Start () {
		setEventId(195);
		crane = GetComponent<Crane_dark8> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		crane.Talk ();
		// The base dialogue is awaited as a nested coroutine, so Idle is called only after the
		// last line is shown.
		yield return StartCoroutine(base.eventCoroutine ());
		crane.Idle ();
	}
}
