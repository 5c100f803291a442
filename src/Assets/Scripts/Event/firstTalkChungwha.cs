/*
 * Event 94: clicking Chungwha, when the start condition holds, shows three dialogue lines. Both
 * characters start standing, then Chungwha and then the character switch to Talk. The event ends
 * with both idle and the result condition set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkChungwha : EventEditor {

	Chungwha chungwha;

	void Start()
	{
		setEventId(94);
		chungwha = GetComponent<Chungwha>();
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		chungwha.Stand();
		hoyeonController.Stand();
		yield return startDialogue(0);
		chungwha.Talk();
		yield return startDialogue(1);
		chungwha.Stand();
		hoyeonController.Talk();
		yield return startDialogue(2);
		hoyeonController.Idle();
		chungwha.ChungwhaIdle();
		setResultCondition();
	}
}
