using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Event 192 is a five-line dialogue between the player and the crane on this object. After setting
/// its result, it runs the eventCoroutine of the meetCraneDark8_3 assigned in the inspector as a
/// continuation. Each click first logs the flags of three named triggers.
/// </summary>
public class meetCraneDark8_1 : EventEditor {

	Crane_dark8 crane;
	/// <summary>
	/// Must be assigned in the inspector; its eventCoroutine is called directly, so that event's
	/// own start check and startEvent are not used.
	/// </summary>
	public meetCraneDark8_3 nextEvent;

	// Use this for initialization
	void Start () {
		this.setEventId(192);
		crane = GetComponent<Crane_dark8> ();
	}
	
	void OnMouseDown () {
		// The log calls run on every click, before the start condition is checked.
		Debug.Log ("i'm here");
		Debug.Log ("forest7: " + triggerManager.getTriggerData("meetCraneForest7").flag);
		Debug.Log ("town3: " + triggerManager.getTriggerData("firstAskCraneTown3").flag);
		Debug.Log ("dark8: " + triggerManager.getTriggerData("meetCraneDark8").flag);
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		crane.Stand ();
		hoyeonController.Talk ();
		yield return this.startDialogue (0);
		hoyeonController.Stand ();
		crane.Talk ();
		yield return this.startDialogue (1);
		yield return new WaitForSeconds (0.3f);
		yield return this.startDialogue (2);
		crane.Stand ();
		hoyeonController.startAstonish();
		yield return this.startDialogue (3);
		hoyeonController.Talk ();
		yield return this.startDialogue (4);
		hoyeonController.Stand ();
		// The result is set before the chained event starts, so it is recorded even while the next
		// event is still playing.
		this.setResultCondition ();
		yield return StartCoroutine (this.nextEvent.eventCoroutine ());
	}
}
