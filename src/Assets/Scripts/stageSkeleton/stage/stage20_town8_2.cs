/*
 * Stage setup with a back button to town2_2 and music index -1, which makes the shared start fade
 * music out instead of playing a track.
 */
using System.Collections;
using UnityEngine;
//홍보실 옆


public class stage20_town8_2 : stageEditor {

	public override IEnumerator StartStageCoroutine(){
		uiManager.setBackButton(StageName, stageName.town2_2);
		uiManager.setBackActive(true);

		yield return new WaitForSeconds(0.1f);
		setBgm(-1);

		yield return StartCoroutine(base.StartStageCoroutine());
	}
}
