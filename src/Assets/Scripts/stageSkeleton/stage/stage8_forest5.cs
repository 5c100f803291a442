/*
 * Stage setup that hides the back button and poses the rabbit according to conversation progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//중정 부추밭(?)


public class stage8_forest5 : stageEditor {

	public Rabbit rabbit;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(4);
		uiManager.setBackActive(false);

		// The first match wins: Down until firstTalkRabbit is set, then Idle until rabbitActivate
		// is set, then Bell_Idle.
		if (!triggerManager.getTriggerData("firstTalkRabbit").flag){
			rabbit.Down();
		} else if (!triggerManager.getTriggerData("rabbitActivate").flag){
			rabbit.Idle();
		} else {
			rabbit.Bell_Idle();
		}
	
		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
