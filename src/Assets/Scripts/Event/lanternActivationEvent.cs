/*
 * Event 11: clicking the lantern, when the start condition holds, has the character pick up the
 * flower and cast magic. The lantern is activated while the screen is faded to white. Hovering
 * shows the clickable cursor only while the start condition holds, and the portal cursor
 * otherwise. The static blockMoveStage.pond3_block is set to true just before the result
 * condition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class lanternActivationEvent : EventEditor {

	public Lantern lantern;

	void Awake()
	{
		setEventId(11);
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
		loadFadeScreen();
		hoyeonController.PickUp();
		yield return new WaitForSeconds(0.2f);
		effectManager.stopBgmFadeOut();
		yield return new WaitForSeconds(0.9f);
		hoyeonController.Flower_Talk();
		yield return StartCoroutine(startDialogue(0));
		yield return new WaitForSeconds(0.3f);
		hoyeonController.Flower_Stand();
		hoyeonController.PutAway();

		yield return new WaitForSeconds(1f);
		hoyeonController.startMagic();
		yield return StartCoroutine(startDialogue(1));
		yield return new WaitForSeconds(0.3f);
		fadeScreen.fadeOutWhite(1.5f);
		// Waits the fade-out time plus 1.2 s, so Stand and lantern.activate run only after the
		// white fade-out has completed.
		yield return new WaitForSeconds(fadeScreen.fadeOutTime);
		yield return new WaitForSeconds(1.2f);

		hoyeonController.Stand();
		lantern.activate();

		yield return new WaitForSeconds(0.3f);
		fadeScreen.fadeInWhite();
		yield return new WaitForSeconds(1.5f);
		effectManager.playBgmFadeIn();
		yield return StartCoroutine(startDialogue(2));
		yield return StartCoroutine(startDialogue(3));
		yield return new WaitForSeconds(0.5f);
		hoyeonController.Idle();
		blockMoveStage.pond3_block = true;
		setResultCondition();
	}
}
