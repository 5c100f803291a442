/*
 * Stage setup that shows cloudObj once getBell is set; this code never hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//건물사이 좁은 길


public class stage9_forest6 : stageEditor {
	public GameObject cloudObj;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(7);
		
		if (triggerManager.getTriggerData("getBell").flag){
			cloudObj.SetActive(true);
		}
		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
