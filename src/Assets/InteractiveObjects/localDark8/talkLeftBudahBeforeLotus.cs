/*
 * Event 163 routes a click on the left statue to one of four one-line talks. The talk is chosen by
 * how many flowers the parent DoubleBudah's budahFlower counter holds, and the chosen talk's
 * coroutine runs inside this one.
 */
using UnityEngine;
using System.Collections;

// 연꽃 4송이 전
public class talkLeftBudahBeforeLotus : EventEditor {

	DoubleBudah budah;
	/// <summary>
	/// Chosen on each run from the components on this same GameObject; it keeps its old value when
	/// budahFlower matches no case.
	/// </summary>
	EventEditor nextEvent;


	// Use this for initialization
	void Start () {
		this.setEventId(163);
		budah = this.GetComponentInParent <DoubleBudah> ();
	}

	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		// At four or more flowers the click does nothing, so this event covers only counts 0 to 3.
		if (budah.budahFlower >= 4) return;
		StartCoroutine (this.startEvent ());
	}


	public override IEnumerator eventCoroutine () {
		// The chosen talk's coroutine is called directly and sets its own result; this event never
		// calls its own setResultCondition.
		this.setNextEvent ();

		// On a first run with a count outside 0 to 3, nextEvent is still null, so only the count
		// is logged.
		if (this.nextEvent == null) {
		Debug.Log ("budahFlower : " + budah.budahFlower);
			yield break;
		} 
		yield return StartCoroutine (this.nextEvent.eventCoroutine ());
	}

	void setNextEvent () {
		// Counts map in reverse: 0 selects the 4Left talk, 1 the 3Left talk, 2 the 2Left talk, and
		// 3 the 1Left talk.
		if (budah.budahFlower == 0) {
			this.nextEvent = this.GetComponent <talkLeftBudah4Left> ();
		} else if (budah.budahFlower == 1) {
			this.nextEvent = this.GetComponent <talkLeftBudah3Left> ();
		} else if (budah.budahFlower == 2) {
			this.nextEvent = this.GetComponent <talkLeftBudah2Left> ();
		} else if (budah.budahFlower == 3) {
			this.nextEvent = this.GetComponent <talkLeftBudah1Left> ();
		}
	}
}
