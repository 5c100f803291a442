/*
 * Stage setup that gives control to a first-entry event when its condition holds and otherwise
 * finishes the shared start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//소 잘잇니


public class stage26_forest2_2 : stageEditor {

	public firstEnterForest9 firstEnterForest9Event;

	public override IEnumerator StartStageCoroutine(){
		gameManager.setGameInSystem();

		yield return new WaitForSeconds(0.1f);
		setBgm(-1);

		// yield break skips the base start, so the colliders stay off and the game stays in system
		// mode for the event.
		if (firstEnterForest9Event.checkStartCondition()){
			firstEnterForest9Event.startFirstEnterForest9Event();
			yield break;
		}

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
