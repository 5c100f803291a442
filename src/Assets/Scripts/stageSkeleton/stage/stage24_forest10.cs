/*
 * Stage setup that runs a first-entry event once, then arranges the tiger by quiz progress. Until
 * tigerQuizCorrect is set, the stage's exit block stays on. After that, a one-in-eight roll
 * decides whether the tiger shows its changed form or idles with its tail folded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//초가 옆

public class stage24_forest10 : stageEditor {
	public firstEnterForest10 enterEvent;
	public Tiger tiger;

	public override IEnumerator StartStageCoroutine(){
		gameManager.setGameInSystem();

		yield return new WaitForSeconds(0.1f);
		setBgm(14);

		// An extra second passes before the event starts, and yield break skips the shared start
		// so the event keeps control.
		if (!triggerManager.getTriggerData("firstEnterForest10").flag){
			yield return new WaitForSeconds(1f);
			enterEvent.startFirstEnterForest10Event();
			yield break;
		}

		if (triggerManager.getTriggerData("tigerQuizCorrect").flag){
			blockMoveStage.forest10_block = false;

			// On a hit, the shared start is launched without waiting and foldTail is skipped.
			if (checkTigerRandom()){
				StartCoroutine(base.StartStageCoroutine());
				yield break;
			}
			tiger.foldTail();
		}else{
			blockMoveStage.forest10_block = true;
		}
		yield return StartCoroutine(base.StartStageCoroutine());
	}

	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so rand is 0 to 7 and only 0 changes
	/// the tiger.
	/// </summary>
	private bool checkTigerRandom(){ //1/8의 확률
		int rand = Random.Range(0,8);
		if (rand == 0){
			tiger.tigerChange = true;
			tiger.Change();
			return true;
		} else {
			tiger.tigerChange = false;
			tiger.Idle();
			return false;
		}
	}

	private void loadManagers(){
		GameObject gameManagerObject = GameObject.FindGameObjectWithTag("gameManager");
		gameManager = gameManagerObject.GetComponent<GameManager>();
		triggerManager = gameManagerObject.GetComponent<TriggerManager>();
	}
}
