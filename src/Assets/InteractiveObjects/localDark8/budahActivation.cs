/*
 * Event 169 runs the statue activation cutscene. The cutscene uses dialogue between the player and
 * the parent DoubleBudah, a flower pickup, a white fade that turns the lotus on, a glow, and the
 * opening with camera shake and sounds. It then swaps the inactive statue object for the active
 * one behind another fade. The result condition is set before anything plays, and the active
 * statue's colliders stay off until its closing dialogue ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class budahActivation : CutsceneEventEditor {
	
	/// <summary>
	/// The DoubleBudah found in this object's parents, which drives the talk, flower and open
	/// animations before the swap.
	/// </summary>
	DoubleBudah budah;
	/// <summary>
	/// The DoubleBudah on budahOnObj, which speaks dialogue 5 after the swap; it is fetched in
	/// Start and again once that object is active.
	/// </summary>
	DoubleBudah budahOn;

	public GameObject budahOffObj;
	public GameObject budahOnObj;
	public GameObject flowerObj;

	public AudioSource flowerOnSE;
	public AudioSource openSE1;
	public AudioSource openSE2;

	public CameraControl cameraControl;

	// Use this for initialization
	void Start () {
		this.setEventId(169);
		budah = this.GetComponentInParent <DoubleBudah> ();
		budahOn = budahOnObj.GetComponent <DoubleBudah> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}


	public override IEnumerator eventCoroutine () {
		this.loadFadeScreen ();
		// Set at the very start rather than at the end, so the result is already recorded while
		// the long cutscene plays.
		this.setResultCondition ();

		hoyeonController.Stand ();

		effectManager.stopBgmFadeOut ();
		budah.Talk ();
		yield return this.startDialogue (0);
		budah.Stand ();
		hoyeonController.Talk ();
		yield return this.startDialogue (1);
		hoyeonController.Stand ();
		budah.Talk ();
		yield return this.startDialogue (2);
		budah.Stand ();
		hoyeonController.startAstonish ();
		yield return this.startDialogue (3);


		// 연꽃 획득, 펼침
		yield return new WaitForSeconds (0.5f);
		hoyeonController.PickUp ();
		yield return new WaitForSeconds(1f);
		hoyeonController.Blossom ();
		yield return new WaitForSeconds(2f);


		// The lotus is switched on 0.5 seconds into the white fade-out and the screen fades back
		// in 1.2 seconds later, so the change happens while the screen is white.
		fadeScreen.fadeOutWhite (1.5f);
		yield return new WaitForSeconds(0.5f);
		budah.flower5_on ();
		yield return new WaitForSeconds(1.2f);
		fadeScreen.fadeInWhite ();
		yield return new WaitForSeconds(1.5f);

		// 연꽃 밝게 
		effectManager.playSE (flowerOnSE);
		budah.flowerGlow ();
		yield return new WaitForSeconds (4f);

		// 부다상 개방
		effectManager.playSE (openSE1);
		yield return new WaitForSeconds(0.5f);
		cameraControl.Shake (7f, 220, 500f);
		budah.Open ();
		effectManager.playSE (openSE2);

		yield return new WaitForSeconds (4f);
		fadeScreen.fadeOutWhite (3f);
		yield return new WaitForSeconds (1.5f);

		// Started as a separate coroutine so the first sound fades out while this cutscene keeps
		// running.
		StartCoroutine(effectManager.stopSEFadeOut (openSE1));

		// off -> on
		budahOffObj.GetComponent <SpriteRenderer> ().enabled = false;
		flowerObj.SetActive (false);
		budahOnObj.SetActive (true);
		// The colliders on both statues are disabled during the swap so neither can be clicked
		// while the rest of the cutscene plays; the active statue's colliders are re-enabled once
		// dialogue 5 ends.
		Collider2D[] colList = budahOnObj.GetComponentsInChildren <Collider2D> ();
		foreach (Collider2D c in colList) {
			c.enabled = false;
		}
		// Fetched again after SetActive(true), so the component is the one on the object that is
		// now active.
		budahOn = budahOnObj.GetComponent <DoubleBudah> ();
		colList = budahOffObj.GetComponentsInChildren <Collider2D> ();
		foreach (Collider2D c in colList) {
			c.enabled = false;
		}
		yield return new WaitForSeconds (1.7f);
		StartCoroutine (effectManager.stopSEFadeOut (openSE2));
		fadeScreen.fadeInWhite ();
		yield return new WaitForSeconds (1f);
		effectManager.playBgm (3);
		hoyeonController.Blossom_Talk ();
		yield return this.startDialogue (4);
		hoyeonController.Blossom_Stand ();
		budahOn.Talk ();
		yield return this.startDialogue (5);
		budahOn.Stand ();
		hoyeonController.PutAway ();
		colList = budahOnObj.GetComponentsInChildren <Collider2D> ();
		foreach (Collider2D c in colList) {
			c.enabled = true;
		}
		yield return new WaitForSeconds (1f);
	}
}
