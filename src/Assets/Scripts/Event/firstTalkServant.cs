using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkServant : EventEditor {

	private HorseServant servant;

	void Start()
	{
		setEventId(85);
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
		servant.Stand();
		hoyeonController.Talk();
		yield return startDialogue(0);
		hoyeonController.Stand();
		servant.Think();
		// Short pause so the Think pose shows before the line appears.
		yield return new WaitForSeconds(0.2f);
		yield return StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[1], 1f));
		updateEndDial();
		servant.Talk();
		yield return startDialogue(2);
		servant.Stand();
		hoyeonController.Talk();
		yield return startDialogue(3);
		hoyeonController.Stand();
		yield return startDialogue(4);
		servant.Talk();
		yield return startDialogue(5);
		servant.Idle();
		hoyeonController.Idle();
		setResultCondition();
	}
}
