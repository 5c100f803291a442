/*
 * Event 220: when clicked and its start condition holds, plays a magic pose and a white fade, and
 * switches the LKD on this object to its Close1_on state while the screen is white.
 */
using UnityEngine;
using System.Collections;

public class LKDclose1 : EventEditor {

	LKD lkd;

	// Use this for initialization
	void Start () {
		this.setEventId(220);
		this.lkd = GetComponent <LKD> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator eventCoroutine () {
		this.loadFadeScreen ();

		hoyeonController.startMagic ();
		yield return new WaitForSeconds (1f);
		fadeScreen.fadeOutWhite (1.5f);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle ();
		// The state change falls between the fade-out and the fade-in, so the switch is hidden;
		// the coroutine runs about 4 seconds (1 + 0.5 + 1 + 1.5) before it sets its result.
		lkd.Close1_on ();
		yield return new WaitForSeconds (1f);
		fadeScreen.fadeInWhite ();
		yield return new WaitForSeconds (1.5f);

		this.setResultCondition ();
	}
}
