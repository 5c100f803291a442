using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class meetServant : EventEditor {

	private HorseServant servant;

	void Start()
	{
		setEventId(86);
		servant = GetComponent<HorseServant>();
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		hoyeonController.Stand();
		servant.Talk();
		yield return startDialogue(0);
		servant.Stand();
		hoyeonController.Talk();
		yield return startDialogue(1);
		hoyeonController.Stand();
		servant.Think();
		// Pause so the Think pose shows first.
		yield return new WaitForSeconds(0.2f);
		yield return StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[2], 2.2f));
		updateEndDial();
		servant.Talk();
		yield return startDialogue(3);
		servant.Idle();
		hoyeonController.Idle();
		setResultCondition();
	}
}
