/*
 * Stage setup that points the back button at town2_2, selects music index 11 and then runs the
 * shared stage start.
 */
using System.Collections;
using UnityEngine;
//모경신사

public class stage17_town6 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		uiManager.setBackButton(StageName, stageName.town2_2);
		uiManager.setBackActive(true);

		yield return new WaitForSeconds(0.1f);
		setBgm(11);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
