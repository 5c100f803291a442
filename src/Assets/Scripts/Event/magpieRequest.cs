/*
 * Event 116: clicking the magpie parent, when the start condition holds, plays six dialogue lines,
 * with BGM 7 starting before the third. The BGM change to 9 is started without waiting, and a 2 s
 * fade-out begins. 1 s in, the parent is set in the bell, made Idle and made invisible. fadeIn is
 * called 1.19 s later, then the result condition is set and 0.5 s pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class magpieRequest : EventEditor {

	private MagpieParent parent;

	void Start()
	{
		setEventId(116);
		parent = GetComponent<MagpieParent>();
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		loadFadeScreen();
		hoyeonController.Stand();
		parent.Talk();
		yield return startDialogue(0);
		parent.Stand();
		hoyeonController.Talk();
		yield return startDialogue(1);
		hoyeonController.Stand();
		effectManager.playBgm(7);
		parent.Talk();
		yield return startDialogue(2);
		parent.Stand();
		hoyeonController.startAstonish();
		yield return startDialogue(3);
		parent.Talk();
		yield return startDialogue(4);
		parent.Stand();
		yield return startDialogue(5);
		StartCoroutine(effectManager.changeBgmCoroutine(9));
		fadeScreen.fadeOut(2.0f);
		yield return new WaitForSeconds(1.0f);
		parent.setInBell();
		parent.Idle();
		hoyeonController.Idle();
		parent.setInvisible();
		yield return new WaitForSeconds(1.19f);
		fadeScreen.fadeIn();
		setResultCondition();
		yield return new WaitForSeconds(0.5f);
	}
}
