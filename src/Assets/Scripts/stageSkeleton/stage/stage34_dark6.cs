/*
 * Stage setup that selects music index 15 and starts the shared start with no initial wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//남은서답
public class stage34_dark6 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		setBgm(15);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
