/*
 * Event 188 is a talk that first requires gameManager.setGameStartEvent() to return true. It then
 * plays five dialogue lines with player poses, sets its result and changes the stage with
 * changeStage(stageName.darkness7, stageName.darkness6). The StageManager is fetched from GM when
 * the event runs, not in Start.
 */
using UnityEngine;
using System.Collections;

public class fifthTalkDeath : EventEditor {

	StageManager stageManager;

	// Use this for initialization
	void Start () {
		this.setEventId(188);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	/// <summary>
	/// If setGameStartEvent() returns false the coroutine ends at once and no dialogue, result or
	/// stage change happens.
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
		hoyeonController.Smile ();
		yield return this.startDialogue (1);
		hoyeonController.Stand ();
		yield return this.startDialogue (2);
		hoyeonController.startAstonish ();
		yield return this.startDialogue (3);
		// startAstonish is called again before dialogue 4, so the astonished pose replays for that
		// line as well.
		hoyeonController.startAstonish ();
		yield return this.startDialogue (4);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle ();

		this.setResultCondition ();

		// The stage changes only after the result condition has been set.
		stageManager.changeStage(stageName.darkness7, stageName.darkness6);
	}

	void loadManagers () {
		stageManager = GM.GetComponent <StageManager> ();
	}
}
