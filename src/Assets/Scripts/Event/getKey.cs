/*
 * Event 90: clicking the carp, when the start condition holds, plays the key scene. After four
 * dialogue lines the BGM stops and a copy of carpServantObj is instantiated. 9.5 s later a line
 * and the key image card are shown, and the copy's Disappear is called. After 9 s more the BGM
 * fades back in for two closing lines, and the result condition is set last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class getKey : EventEditor {

	Carp carp;
	CarpServant carpServant;
	public GameObject carpServantObj;

	void Start()
	{
		setEventId(90);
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
		hoyeonController.Laugh();
		yield return startDialogue(0);
		hoyeonController.Stand();
		carp.Talk_Right();
		hoyeonController.startAstonish();
		yield return startDialogue(1);
		hoyeonController.Stand();
		yield return startDialogue(2);
		carp.Talk();
		yield return startDialogue(3);
		carp.Stand();
        effectManager.stopBgm();
		// The CarpServant component is read from the new instance, so carpServantObj must carry
		// one.
		carpServant = Instantiate(carpServantObj).GetComponent<CarpServant>();
		yield return new WaitForSeconds(9.5f);
		yield return startDialogue(4);
		yield return StartCoroutine(uiManager.showImageUICoroutine("key"));
		carpServant.Disappear();
		yield return new WaitForSeconds(9.0f);
		effectManager.playBgmFadeIn();
		carp.Talk();
		yield return startDialogue(5);
		carp.Stand();
		hoyeonController.Talk();
		yield return startDialogue(6);
		carp.Idle();
		hoyeonController.Idle();
		setResultCondition();
	}

}
