/*
 * Stage setup that only selects music index 2 before the shared stage start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



//통기암

public class stage2_pond2 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(2);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
