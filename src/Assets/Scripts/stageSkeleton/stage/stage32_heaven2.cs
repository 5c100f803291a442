/*
 * Stage setup that shows the first-entry event on the first visit and the normal stage on later
 * visits. Both paths put hoyeon in the Blossom_Idle pose first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//석탑
public class stage32_heaven2 : stageEditor {

	public GameObject camera;
	public firstEnterHeaven2 enterEvent;
	public Hoyeon hoyeon;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		hoyeon.Blossom_Idle();
		setBgm(-1);

		// On later visits the camera is reset to the origin and music fades quickly, since the
		// index is -1.
		if (triggerManager.getTriggerData("firstEnterHeaven2").flag){
			effectManager.stopBgmFadeOutFast();
			camera.transform.position = new Vector2(0f, 0f);
			yield return StartCoroutine(base.StartStageCoroutine());
			yield break;
		} 

		// On the first visit the camera is moved to the event framing, and after 1.5 seconds the
		// game is activated and the event starts.
		camera.transform.position = new Vector2(0f, 260f);
		yield return StartCoroutine(firstEnterHeaven2Coroutine());
	}

	private IEnumerator firstEnterHeaven2Coroutine(){
		yield return new WaitForSeconds(1.5f);

		gameManager.setGameActive();
		enterEvent.startFirstEnterHeaven2Event();
	}
}
