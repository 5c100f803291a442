/*
 * Event 74 plays when startFirstEnterTown2Event is called. That method checks no start condition
 * and calls loadManagers itself before starting. The character picks up and speaks to the flower,
 * then casts magic. While the screen is faded to white, activatePortals turns on the three
 * portals. BGM 9 then fades in and a last line is shown before the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstEnterTown2 : EventEditor {

	public town2_buddle buddle;
	public town2_inwang inwang;
	public town2_shore shore;

	void Awake()
	{
		setEventId(74);
	}

	public void startFirstEnterTown2Event()
	{
		loadManagers();
		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		loadFadeScreen();
		hoyeonController.PickUp();
		yield return new WaitForSeconds(1f);
		hoyeonController.Flower_Talk();
		yield return StartCoroutine(startDialogue(0));
		hoyeonController.PutAway();

		yield return new WaitForSeconds(1.5f);
		hoyeonController.startMagic();
		yield return StartCoroutine(startDialogue(1));
		yield return new WaitForSeconds(0.3f);
		fadeScreen.fadeOutWhite(1.5f);
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Stand();
		activatePortals();
		yield return new WaitForSeconds(1f);
		fadeScreen.fadeInWhite();

		effectManager.playBgmFadeIn(9);
		yield return new WaitForSeconds(1.5f);
		yield return StartCoroutine(startDialogue(2));

		hoyeonController.Idle();
		setResultCondition();
	}

	public void activatePortals(){
		buddle.activate();
		inwang.activate();
		shore.activate();
	}

}
