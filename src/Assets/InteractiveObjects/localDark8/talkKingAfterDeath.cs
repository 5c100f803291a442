using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkKingAfterDeath : EventEditor {
	
	King king;
	
	// Use this for initialization
	void Start () {
		this.setEventId(180);
		this.king = GetComponent <King> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		hoyeonController.Stand ();
		king.Stand ();
		
		yield return this.startDialogue (0);

		hoyeonController.startAstonish ();
		yield return this.startDialogue (1);

		// Awaited as a nested coroutine, so dialogue 2 starts only after the image coroutine ends.
		yield return StartCoroutine (this.uiManager.showImageUICoroutine ("goldLotus"));
		
		yield return this.startDialogue (2);

		hoyeonController.Talk ();
		yield return this.startDialogue (3);

		hoyeonController.Stand ();
		yield return this.startDialogue (4);

		king.Idle ();
		hoyeonController.Idle ();
		
		this.setResultCondition ();
	}

}
