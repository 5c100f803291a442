using UnityEngine;
using System.Collections;

public class firstTalkLeftBudah : EventEditor {

	DoubleBudah budah;

	// Use this for initialization
	void Start () {
		this.setEventId(162);
		budah = this.GetComponentInParent <DoubleBudah> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {

		// Throughout, the statue's Stand pose is set before the player's next pose, so only one
		// character is in a talking pose per line.
		hoyeonController.Stand ();
		budah.Talk ();
		yield return this.startDialogue (0);
		budah.Stand ();
		hoyeonController.startAstonish ();
		yield return this.startDialogue (1);
		budah.Talk ();
		yield return this.startDialogue (2);
		budah.Stand ();
		hoyeonController.Talk ();
		yield return this.startDialogue (3);
		hoyeonController.Stand ();
		budah.Talk ();
		yield return this.startDialogue (4);
		budah.Stand ();
		hoyeonController.startAstonish ();
		yield return this.startDialogue (5);

		// 연꽃
		hoyeonController.PickUp ();
		yield return new WaitForSeconds(0.75f);
		hoyeonController.Flower_Talk ();
		yield return this.startDialogue (6);
		hoyeonController.Flower_Stand ();
		budah.Talk ();
		yield return this.startDialogue (7);
		budah.Stand ();
		hoyeonController.Flower_Talk ();
		yield return this.startDialogue (8);
		hoyeonController.Flower_Stand ();
		budah.Talk ();
		yield return this.startDialogue (9);
		budah.Stand ();
		hoyeonController.Flower_Talk ();
		yield return this.startDialogue (10);
		hoyeonController.Flower_Stand ();
		budah.Talk ();
		yield return this.startDialogue (11);
		budah.Stand ();
		hoyeonController.Flower_Talk ();
		yield return this.startDialogue (12);
		hoyeonController.Flower_Stand ();
		yield return this.startDialogue (13);
		hoyeonController.PutAway ();
		yield return new WaitForSeconds(1);
		hoyeonController.Idle ();


		this.setResultCondition ();
	}

}
