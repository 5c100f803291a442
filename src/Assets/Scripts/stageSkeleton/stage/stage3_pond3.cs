/*
 * Stage setup that activates the lantern once lanternActivate is set and decides the stage's exit
 * block from two triggers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//옥계연못



public class stage3_pond3 : stageEditor {

	public Lantern lantern;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(2);

		// The exit is blocked only while the lantern is active and firstEnterForest is not yet
		// set; every other case leaves it open.
		if (triggerManager.getTriggerData("lanternActivate").flag){
			if (!triggerManager.getTriggerData("firstEnterForest").flag){
				blockMoveStage.pond3_block = true;
			} else {
				blockMoveStage.pond3_block = false;
			}
			lantern.activate();
		} else {
			blockMoveStage.pond3_block = false;
		}

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
