/*
 * Final stage setup: it switches to event mode, waits two seconds and then starts the ending event
 * without ever running the shared start.
 */
using System.Collections;
using UnityEngine;
//석탑 그리고 엔딩
public class stage33_heaven3 : stageEditor {
	public EventEditor endingEvent; //인스펙터에서 설정
	public Hoyeon hoyeon;

	public override IEnumerator StartStageCoroutine(){
		yield return new WaitForSeconds(0.1f);
		gameManager.setGameEvent();
		hoyeon.Blossom_Idle();

		yield return new WaitForSeconds(2f);
		// The base start is never called, so the colliders stay disabled and the music is left as
		// it was.
		StartCoroutine(endingEvent.startEvent());
	}
}
