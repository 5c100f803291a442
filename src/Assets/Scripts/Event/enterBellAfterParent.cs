/*
 * Event 111 runs when startEnterBellAfterParentEvent is called and the start condition holds;
 * gameManager.setGameActive is called first. After a 2 s pause, three dialogue lines alternate
 * between the magpie and the character. Both go Idle and the result condition is set at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class enterBellAfterParent : EventEditor {

	public GameObject magpieObj;
	
	private Magpie magpie;

	void Start()
	{
		setEventId(111);
		magpie = magpieObj.GetComponent<Magpie>();
	}

	public void startEnterBellAfterParentEvent()
	{
		if(!checkStartCondition())
			return;

		gameManager.setGameActive();
		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		magpie.Stand();
		yield return new WaitForSeconds(2f);

		hoyeonController.Stand();
		magpie.Talk();
		yield return startDialogue(0);

		magpie.Stand();
		hoyeonController.Talk();
		yield return startDialogue(1);

		hoyeonController.Stand();
		magpie.Talk();
		yield return startDialogue(2);
		
		magpie.Stand();
		magpie.Idle();
		hoyeonController.Idle();
		setResultCondition();
	}
}
