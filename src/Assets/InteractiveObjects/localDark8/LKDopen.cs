/*
 * Event 222: when clicked and its start condition holds, plays the shared magic pose and
 * white-fade sequence and calls Open on this object's LKD while the screen is white.
 */
using UnityEngine;
using System.Collections;

public class LKDopen : EventEditor {
	
	LKD lkd;
	
	// Use this for initialization
	void Start () {
		this.setEventId(222);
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
		// Timed between fadeOutWhite and fadeInWhite like the close events; moving it outside that
		// window would show the swap on screen.
		lkd.Open ();
		yield return new WaitForSeconds (1f);
		fadeScreen.fadeInWhite ();
		yield return new WaitForSeconds (1.5f);
		
		this.setResultCondition ();
	}
}
