/*
 * Stage setup with a back button to town2_2 and music index 9 that hides the magpie parent after
 * magpieRequest is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//종각

public class stage22_town10 : stageEditor {

	public GameObject parentObj;
	private MagpieParent parent;

	public override IEnumerator StartStageCoroutine(){
		uiManager.setBackButton(StageName, stageName.town2_2);
		uiManager.setBackActive(true);

		yield return new WaitForSeconds(0.1f);
		setBgm(9);

		// parent is cached in Start, so Start must run before the stage is entered.
		if (triggerManager.getTriggerData("magpieRequest").flag){
			parent.setInBell();
			parentObj.SetActive(false);
		}
		yield return StartCoroutine(base.StartStageCoroutine());
	}

	public void Start(){
		parent = parentObj.GetComponent<MagpieParent>();
	}
}
