/*
 * Event 189 runs the base simple dialogue only if gameManager.setGameStartEvent() returns true,
 * and then calls changeStage(stageName.darkness7, stageName.darkness6).
 */
using UnityEngine;
using System.Collections;

public class talkDeath : SimpleDialogueEventEditor {

	private StageManager stageManager;

	// Use this for initialization
	void Start () {
		this.setEventId(189);
		loadManagers();
		// The StageManager is fetched once in Start, so it must already be on GM when this object
		// starts.
		stageManager = GM.GetComponent<StageManager> ();
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine (this.startEvent ());
	}

	public override IEnumerator startEvent () {
		if (!this.gameManager.setGameStartEvent ()) {
			yield break;
		}
		yield return StartCoroutine (this.eventCoroutine ());
	}

	public override IEnumerator eventCoroutine()
	{
		// The stage change waits for the whole base dialogue to finish.
		yield return StartCoroutine (base.eventCoroutine());
		stageManager.changeStage(stageName.darkness7, stageName.darkness6);
	}
}
