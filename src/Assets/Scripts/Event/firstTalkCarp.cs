/*
 * Event 88: clicking the carp, when the start condition holds, plays thirteen dialogue lines
 * (indices 0 to 12) between the character and the carp. Pose calls (Talk, Hoe, Talk_Right, No,
 * Stand) sit between the awaited lines, so each pose holds for the line that follows it. Both
 * return to Idle and the result condition is set at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkCarp : EventEditor {
	
	Carp carp;

	void Start()
	{
		setEventId(88);
		carp = GetComponent<Carp>();
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		carp.Stand();
		hoyeonController.Talk();
		yield return startDialogue(0);
		hoyeonController.Stand();
		yield return startDialogue(1);
		carp.Hoe();
		yield return startDialogue(2);
		hoyeonController.Talk();
		yield return startDialogue(3);
		hoyeonController.Stand();
		carp.Talk();
		yield return startDialogue(4);
		carp.Stand();
		hoyeonController.Talk();
		yield return startDialogue(5);
		hoyeonController.Stand();
		carp.Hoe();
		yield return startDialogue(6);
		carp.Talk_Right();
		yield return startDialogue(7);
		carp.Stand();
		yield return startDialogue(8);
		carp.Talk();
		yield return startDialogue(9);
		carp.Stand();
		hoyeonController.Talk();
		yield return startDialogue(10);
		hoyeonController.Stand();
		yield return startDialogue(11);
		hoyeonController.No();
		yield return startDialogue(12);

		hoyeonController.Idle();
		carp.Idle();
		setResultCondition();
	}
}
