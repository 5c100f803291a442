using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Event 170: a simple dialogue on click, with the DoubleBudah in this object's parents fetched in
/// Start.
/// </summary>
public class talkLeftBudah : SimpleDialogueEventEditor {
	private DoubleBudah budah;

	// Use this for initialization
	void Start () {
		setEventId(170);
		this.budah = GetComponentInParent<DoubleBudah> ();
	}

	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		// Runs the base dialogue and waits for it, adding nothing of its own.
		yield return StartCoroutine (base.eventCoroutine ());
	}
}
