/*
 * Stage setup that runs the forest first-entry event on the first visit and the normal start on
 * later visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//참나무 고개
public class stage4_forest1 : stageEditor {

	public GameObject firstEnterForest;

	public override IEnumerator StartStageCoroutine(){
		// The managers are bound here as well as in the base startStage, so triggerManager is set
		// even if this coroutine is started directly.
		loadManagers();

		yield return new WaitForSeconds(0.1f);
		setBgm(4);

		// The base start is launched without waiting, and this coroutine ends.
		if (triggerManager.getTriggerData("firstEnterForest").flag){
			StartCoroutine(base.StartStageCoroutine());
			yield break;
		} 
			
		yield return StartCoroutine(firstEnterForestCoroutine());
	}

	/// <summary>
	/// After 1.5 seconds the game is activated and the event starts; the base start is not run on
	/// this path.
	/// </summary>
	private IEnumerator firstEnterForestCoroutine(){
		yield return new WaitForSeconds(1.5f);

		gameManager.setGameActive();
		firstEnterForest.GetComponent<firstEnterForestEvent>().startFirstEnterForestEvent();
	}

	private void loadManagers(){
		GameObject gameManagerObject = GameObject.FindGameObjectWithTag("gameManager");
		gameManager = gameManagerObject.GetComponent<GameManager>();
		triggerManager = gameManagerObject.GetComponent<TriggerManager>();
	}
}
