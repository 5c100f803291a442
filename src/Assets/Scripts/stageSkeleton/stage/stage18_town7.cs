/*
 * Stage setup with a back button to town2_2 that poses chulwha according to the getMusic trigger
 * before the shared stage start runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//독립성


public class stage18_town7 : stageEditor {
	public Chulwha chulwha;

	public override IEnumerator StartStageCoroutine(){
		uiManager.setBackButton(StageName, stageName.town2_2);
		uiManager.setBackActive(true);

		yield return new WaitForSeconds(0.1f);
		setBgm(12);

		// chulwha idles once getMusic is set and stands otherwise.
		if (triggerManager.getTriggerData("getMusic").flag) {
			chulwha.Idle();
		} else {
			chulwha.Stand();
		}

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
