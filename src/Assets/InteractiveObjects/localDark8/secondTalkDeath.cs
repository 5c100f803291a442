/*
 * Event 185 is gated by gameManager.setGameStartEvent(). It plays three dialogue lines with player
 * poses, sets its result, and calls changeStage(stageName.darkness7, stageName.darkness6) on the
 * StageManager fetched from GM.
 */
using UnityEngine;
using System.Collections;

public class secondTalkDeath : EventEditor {

	StageManager stageManager;

	// Use this for initialization
	void Start () {
		this.setEventId(185);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine(this.startEvent());
	}

	/// <summary>
	/// When setGameStartEvent() returns false the coroutine ends before any dialogue; otherwise
	/// eventCoroutine runs nested inside this one.
	/// </summary>
	public override IEnumerator startEvent () {
		if (!this.gameManager.setGameStartEvent ()) {
			yield break;
		}
		yield return StartCoroutine (this.eventCoroutine ());
	}
	
	public override IEnumerator eventCoroutine () {
		this.loadManagers ();

		hoyeonController.startAstonish ();
		yield return this.startDialogue (0);
		hoyeonController.Stand ();
		yield return this.startDialogue (1);

		yield return this.startDialogue (2);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle ();

		this.setResultCondition ();

		stageManager.changeStage(stageName.darkness7, stageName.darkness6);
	}

	void loadManagers () {
		stageManager = GM.GetComponent <StageManager> ();
	}
}
