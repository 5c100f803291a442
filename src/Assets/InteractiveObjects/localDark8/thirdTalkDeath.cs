using UnityEngine;
using System.Collections;

/// <summary>
/// Event 186 is gated by gameManager.setGameStartEvent(). It plays six dialogue lines, with the
/// player alternating Stand and Talk and using the No pose on the last. It then sets its result and
/// calls changeStage(stageName.darkness7, stageName.darkness6) on the StageManager fetched from GM.
/// </summary>
public class thirdTalkDeath : EventEditor {

	StageManager stageManager;

	// Use this for initialization
	void Start () {
		this.setEventId(186);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine(this.startEvent());
	}
	
	/// <summary>
	/// A false result from setGameStartEvent() ends the event before any dialogue, result or stage
	/// change.
	/// </summary>
	public override IEnumerator startEvent () {
		if (!this.gameManager.setGameStartEvent ()) {
			yield break;
		}
		yield return StartCoroutine (this.eventCoroutine ());
	}
	
	public override IEnumerator eventCoroutine () {
		this.loadManagers ();
		
		hoyeonController.Stand ();
		yield return this.startDialogue (0);
		hoyeonController.Talk ();
		yield return this.startDialogue (1);
		hoyeonController.Stand ();
		yield return this.startDialogue (2);
		hoyeonController.Talk ();
		yield return this.startDialogue (3);
		hoyeonController.Stand ();
		yield return this.startDialogue (4);
		hoyeonController.No ();
		yield return this.startDialogue (5);
		// The 0.5 second pause lets the No pose finish before the player returns to Idle.
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle ();

		this.setResultCondition ();
		stageManager.changeStage(stageName.darkness7, stageName.darkness6);
	}
	
	/// <summary>
	/// Fetched on each run from GM, so the field is empty until the event first runs.
	/// </summary>
	void loadManagers () {
		stageManager = GM.GetComponent <StageManager> ();
	}
}
