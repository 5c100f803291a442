/*
 * Event 184 is gated by gameManager.setGameStartEvent(). It plays three dialogue lines with player
 * poses, then sets its result. After a further 0.5 second pause it calls
 * changeStage(stageName.darkness7, stageName.darkness6) on the StageManager fetched from GM.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkDeath : EventEditor {

	StageManager stageManager;

	// Use this for initialization
	void Start () {
		this.setEventId(184);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}
	
	/// <summary>
	/// Nothing runs when setGameStartEvent() returns false; otherwise eventCoroutine runs inside
	/// this coroutine.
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
		hoyeonController.Talk ();
		yield return this.startDialogue (1);
		hoyeonController.Stand ();
		yield return this.startDialogue (2);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle ();

		this.setResultCondition ();

		// Unlike the other Death talks, this one waits 0.5 seconds between setting the result and
		// changing the stage.
		yield return new WaitForSeconds(0.5f);
		stageManager.changeStage(stageName.darkness7, stageName.darkness6);
	}

	void loadManagers () {
		stageManager = GM.GetComponent <StageManager> ();
	}
}
