/*
 * Event 80: clicking the crane, when the start condition holds, plays three dialogue lines. The
 * crane talks on the first and third lines, and the character answers with Yes on the second. Both
 * then return to Idle and the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkCraneTown3 : EventEditor {

	Crane_town3 crane;

	void Start()
	{
		setEventId(80);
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
		hoyeonController.Stand();
		crane.Talk();
		yield return startDialogue(0);

		crane.Stand();
		hoyeonController.Yes();
		yield return startDialogue(1);

		hoyeonController.Stand();
		crane.Talk();
		yield return startDialogue(2);

		crane.Stand();
		crane.Idle();
		hoyeonController.Idle();
		setResultCondition();
	}
}
