/*
 * Stage setup with music index 14 that shows lineObj only while cheonchuActivate is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//초가 앞

public class stage24_forest11 : stageEditor {

	public GameObject lineObj;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(14);

		// Both branches set the state explicitly, so a stage entered again never keeps the
		// previous visibility.
		if (triggerManager.getTriggerData("cheonchuActivate").flag){
			lineObj.SetActive(true);
		}else{
			lineObj.SetActive(false);
		}

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
