using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkLKD : EventEditor {

	private LKD lkd;

	// Use this for initialization
	void Start () {
		this.setEventId(172);
		this.lkd = GetComponent <LKD> ();
	}

	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		hoyeonController.Stand ();

		lkd.TalkLion ();
		hoyeonController.startAstonish ();
		yield return this.startDialogue (0);
		lkd.Close1 ();
		yield return this.startDialogue (1);

		lkd.TalkLion ();
		yield return this.startDialogue (2);
		lkd.Close1 ();
		hoyeonController.Talk ();
		yield return this.startDialogue (3);
		hoyeonController.Stand ();

		lkd.TalkKirin ();
		yield return this.startDialogue (4);
		lkd.Close1 ();
		yield return this.startDialogue (5);

		// The result is set before the player returns to Idle, the reverse of most talks here.
		this.setResultCondition ();
		hoyeonController.Idle ();
	}
}
