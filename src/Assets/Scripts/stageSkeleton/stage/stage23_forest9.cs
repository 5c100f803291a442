/*
 * Stage setup that only selects music index 14 before the shared stage start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


//밭


public class stage23_forest9 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(14);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
