/*
 * Stage setup that keeps the stage's exit blocked until firstTryShrine is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//신비한 소리 나는 숲



public class stage5_forest2 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(4);

		if (triggerManager.getTriggerData("firstTryShrine").flag){
			blockMoveStage.forest2_block = false;
		} else {
			blockMoveStage.forest2_block = true;
		}
		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
