/*
 * Event 6: clicking the dead flower plays a scene in which the character talks, picks up the
 * flower and receives an image card. The music is stopped and faded back in twice. The flower and
 * shadow SpriteRenderers are destroyed in the middle of the scene. They are also destroyed at
 * setup when the start condition fails.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class deadFlowerEvent : EventEditor {

	public SpriteRenderer flower;
	public SpriteRenderer shadow;

	void Awake()
	{
		setEventId(6);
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
		effectManager.stopBgmFadeOut();

		hoyeonController.Stand();
		yield return StartCoroutine(startDialogue(0));
		hoyeonController.startNo();
		yield return new WaitForSeconds(1.5f);
		effectManager.playBgmFadeIn(3);
		
		hoyeonController.startTalk();
		yield return StartCoroutine(startDialogue(1));
		fadeScreen.fadeOut(1.5f);
		hoyeonController.Stand();
		// Waits the fade-out time plus 1.5 s, so destroyRenderer runs only after the fade-out has
		// finished.
		yield return new WaitForSeconds(fadeScreen.fadeOutTime);
		yield return new WaitForSeconds(1.5f);
		destroyRenderer();
		fadeScreen.fadeIn();
		yield return new WaitForSeconds(0.1f);
		hoyeonController.Flower_Stand();
		yield return new WaitForSeconds(0.2f);
		yield return StartCoroutine(uiManager.showImageUICoroutine("deadFlower"));
		yield return new WaitForSeconds(0.7f);

		yield return StartCoroutine(startDialogue(2));
		hoyeonController.PutAway();
		effectManager.stopBgmFadeOut();
		
		yield return new WaitForSeconds(1f);
		
		hoyeonController.Idle();
		effectManager.playBgmFadeIn(2);
		setResultCondition();
	}

	public void destroyRenderer()
	{
		Destroy(flower);
		Destroy(shadow);
	}

	public override void initiateEventEditor()
	{
		base.initiateEventEditor();
		// Runs after the base setup; a failed start condition at this point removes the flower and
		// shadow renderers.
		if(!checkStartCondition()) destroyRenderer();
	}

}
