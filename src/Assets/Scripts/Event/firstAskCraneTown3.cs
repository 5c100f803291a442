/*
 * Event 83: clicking the crane, when the start condition holds, plays two dialogue lines. The
 * character speaks first and the crane second. Both then return to Idle and the result condition
 * is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstAskCraneTown3 : EventEditor {

	Crane_town3 crane;

	void Start()
	{
		setEventId(83);
		crane = GetComponent<Crane_town3>();
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		crane.Stand();
		hoyeonController.Talk();
		yield return startDialogue(0);
		
		hoyeonController.Stand();
		crane.Talk();
		yield return startDialogue(1);

		crane.Stand();
		crane.Idle();
		hoyeonController.Idle();
		setResultCondition();
	}
}
