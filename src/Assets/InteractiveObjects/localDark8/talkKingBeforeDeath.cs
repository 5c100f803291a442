using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Event 179: a simple dialogue started on click, with the King on this object fetched in Start.
/// </summary>
public class talkKingBeforeDeath : SimpleDialogueEventEditor {
	
	King king;
	
	// Use this for initialization
	void Start () {
		this.setEventId(179);
		this.king = GetComponent <King> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		// Only runs the base dialogue and waits for it, with no extra poses.
		yield return StartCoroutine (base.eventCoroutine ());
	}
}
