using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Event 183 is a simple dialogue with the King on this object, which stands during the base
/// dialogue and returns to Idle after it ends.
/// </summary>
public class talkKingOver : SimpleDialogueEventEditor {
	
	King king;
	
	// Use this for initialization
	void Start () {
		this.setEventId(183);
		this.king = GetComponent <King> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		king.Stand ();
		// Nested so that Idle is set only after the last line.
		yield return StartCoroutine(base.eventCoroutine ());
		king.Idle ();
	}
}
