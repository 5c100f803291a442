using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkServantMeetMaster : EventEditor {

	private HorseServant servant;

	void Start()
	{
		setEventId(198);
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
		servant.Think();
		yield return new WaitForSeconds(0.2f);
		yield return StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[0], 1.8f));
		updateEndDial();
		hoyeonController.Talk();
		yield return startDialogue(1);
		hoyeonController.Stand();
		servant.Talk();
		yield return startDialogue(2);
		servant.Stand();
		hoyeonController.startAstonish();
		yield return startDialogue(3);
		hoyeonController.Talk();
		yield return startDialogue(4);
		hoyeonController.Stand();
		yield return startDialogue(5);
		servant.Talk();
		yield return startDialogue(6);
		servant.Stand();
		hoyeonController.Talk();
		yield return startDialogue(7);
		hoyeonController.Stand();
		servant.Talk();
		yield return startDialogue(8);
		yield return new WaitForSeconds(0.5f);
		servant.Think();
		yield return new WaitForSeconds(0.3f);
		yield return StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[9], 2.0f));
		updateEndDial();
		servant.Talk();
		yield return startDialogue(10);
		servant.Stand();
		// Short pause after the servant stops talking, before the gold lotus image appears.
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine(uiManager.showImageUICoroutine("goldLotus"));
		// Hoyeon's astonish starts only after the image UI coroutine returns.
		hoyeonController.startAstonish();
		yield return startDialogue(11);
		servant.Talk();
		yield return startDialogue(12);
		servant.Idle();
		hoyeonController.Idle();
		setResultCondition();
	}
}
