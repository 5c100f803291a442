using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkKing2 : EventEditor {
	
	King king;
	
	// Use this for initialization
	void Start () {
		this.setEventId(182);
		this.king = GetComponent <King> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	/// <summary>
	/// The king holds Stand for all six lines. Both return to Idle before the result is recorded.
	/// </summary>
	public override IEnumerator eventCoroutine () {
		hoyeonController.Stand ();
		king.Stand ();
		
		yield return this.startDialogue (0);

		hoyeonController.startAstonish ();
		yield return this.startDialogue (1);

		hoyeonController.Talk ();
		yield return this.startDialogue (2);

		hoyeonController.Stand ();
		yield return this.startDialogue (3);

		hoyeonController.Talk ();
		yield return this.startDialogue (4);

		hoyeonController.Stand ();
		yield return this.startDialogue (5);

		king.Idle ();
		hoyeonController.Idle ();
		
		this.setResultCondition ();
	}
}
