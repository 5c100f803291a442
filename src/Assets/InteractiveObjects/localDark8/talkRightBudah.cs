using UnityEngine;
using System.Collections;

public class talkRightBudah : EventEditor {
	DoubleBudah budah;

	// Use this for initialization
	void Start () {
		this.setEventId(171);
		budah = this.GetComponentInParent <DoubleBudah> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		hoyeonController.Stand ();
		yield return this.startDialogue (0);
		budah.Talk ();
		yield return this.startDialogue (1);
		budah.Stand ();
		hoyeonController.Idle ();
	}
}
