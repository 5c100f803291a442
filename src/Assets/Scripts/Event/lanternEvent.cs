/*
 * Event 10: clicking the lantern, when the start condition holds, shows two lines, the character
 * standing and then smiling. It returns to Idle without setting a result condition. The hover
 * cursor follows the start condition as in lanternActivationEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lanternEvent : EventEditor {
	
	void Awake()
	{
		setEventId(10);
	}

	public override void OnMouseOver()
	{
		if(checkStartCondition())
			effectManager.setMouseClickable();
		else
			effectManager.setMousePortal();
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
		yield return startDialogue(0);
		hoyeonController.Smile();
		yield return startDialogue(1);
		hoyeonController.Idle();
	}
}
