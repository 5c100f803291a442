/*
 * Stage setup that runs a first-entry event on the first visit and the normal stage start on later
 * visits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//참꼬막
public class stage27_darkness1 : stageEditor {

	public firstEnterDark enterEvent;
	public GameObject camera;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		setBgm(15);

		// The base start is launched without waiting, and this coroutine ends right away.
		if (triggerManager.getTriggerData("firstEnterDark").flag){
			StartCoroutine(base.StartStageCoroutine());
			yield break;
		} 

		// The camera is moved to the event's framing, and after 1.5 seconds the game is activated
		// and the event starts.
		camera.transform.position = new Vector2(0f, 190f);
		yield return StartCoroutine(firstEnterDarkCoroutine());
	}

	private IEnumerator firstEnterDarkCoroutine(){
		yield return new WaitForSeconds(1.5f);

		gameManager.setGameActive();
		enterEvent.startFirstEnterDarkEvent();
	}
}
