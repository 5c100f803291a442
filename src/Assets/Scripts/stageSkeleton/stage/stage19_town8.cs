/*
 * Stage setup with a back button to town2_2 and music index -1, which makes the shared start fade
 * music out instead of playing a track.
 */
using System.Collections;
using UnityEngine;
//충화홍보실


public class stage19_town8 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		uiManager.setBackButton(StageName, stageName.town2_2);
		uiManager.setBackActive(true);

		yield return new WaitForSeconds(0.1f);
		setBgm(-1);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
