/*
 * Stage setup that only selects music index 15 before the shared stage start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//낙화암

public class stage36_dark8 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(15);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
