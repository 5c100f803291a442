/*
 * Event 187 is gated by gameManager.setGameStartEvent(). It plays a dialogue, a magic pose and a
 * white fade during which the player returns to Stand, then a last line. It sets its result and
 * calls changeStage(stageName.darkness7, stageName.darkness6) on the StageManager fetched from GM.
 */
using UnityEngine;
using System.Collections;

public class fourthTalkDeath : EventEditor {

	StageManager stageManager;
	
	// Use this for initialization
	void Start () {
		this.setEventId(187);
	}
	
	void OnMouseDown () {
		if (!this.checkStartCondition ()) return;
		StartCoroutine(this.startEvent());
	}

	public override IEnumerator startEvent () {
		if (!this.gameManager.setGameStartEvent ()) {
			yield break;
		}
		yield return StartCoroutine (this.eventCoroutine ());
	}
	
	public override IEnumerator eventCoroutine () {
		this.loadManagers ();

		// The fade screen is loaded here because this event, unlike the other Death talks, fades
		// to white.
		this.loadFadeScreen ();
		
		hoyeonController.Stand ();
		yield return this.startDialogue (0);
		
		hoyeonController.startMagic ();
		yield return this.startDialogue (1);
		yield return new WaitForSeconds(0.3f);

		// Timeline: the fade-out starts 0.3 seconds after dialogue 1 ends, the pose resets 0.5
		// seconds in, and the fade-in begins 1.5 seconds in; dialogue 2 follows 1.5 seconds later.
		fadeScreen.fadeOutWhite (1.5f);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Stand ();
		yield return new WaitForSeconds (1f);
		fadeScreen.fadeInWhite ();
		yield return new WaitForSeconds (1.5f);

		yield return this.startDialogue (2);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle ();

		this.setResultCondition ();

		stageManager.changeStage(stageName.darkness7, stageName.darkness6);
	}

	void loadManagers () {
		stageManager = GM.GetComponent <StageManager> ();
	}
}
