/*
 * Stage setup that only selects music index 4 before the shared stage start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//혜신동



public class stage7_forest4 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(4);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
