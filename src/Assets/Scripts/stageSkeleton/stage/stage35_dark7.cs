/*
 * Stage setup that selects music index 16 and starts the shared start with no initial wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//상사바위

public class stage35_dark7 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		setBgm(16);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
