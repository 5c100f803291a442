/*
 * Plays the opening scene once per instance. After its first call, startOpeningEvent returns at
 * once; on that first call it loads managers, fade screen and cutscene, hides the menu and back
 * UI, and fades out over 0.8 s. The scene shows the sleeping character with a sound effect and
 * runs the cutscene for a fixed 9 s without awaiting it. It then fades, wakes the character, and
 * shows two lines with BGM 1. Finally it sets the static Utilities.openingPlayed, fades in BGM 2
 * and sets the result condition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class openingEvent : CutsceneEventEditor {

	bool hasPlayed;
	AudioSource se0;

	void Start()
	{
		setEventId(0);
		se0 = GetComponent<AudioSource>();
	}

	public void startOpeningEvent()
	{
		if(hasPlayed) return;
		hasPlayed = true;

		loadManagers();
		loadFadeScreen();
		loadCutscene();
		uiManager.setMenuActive(false);
		uiManager.setBackActive(false);

		fadeScreen.fadeOut(0.8f);

		StartCoroutine(startEvent());

	}

	public override IEnumerator eventCoroutine()
	{
		hoyeonController.Sleep();
		yield return new WaitForSeconds(0.5f);
		effectManager.playSE(se0);

		// playCutscene is not awaited; the fixed 9 s wait paces the scene before the sound effect
		// fades out.
		StartCoroutine(playCutscene());
		yield return new WaitForSeconds(9.0f);
		StartCoroutine(effectManager.stopSEFadeOut(se0));
		yield return new WaitForSeconds(0.5f);

		fadeScreen.fadeOut(3f);
		yield return new WaitForSeconds(3.2f);
		fadeScreen.fadeIn();
		yield return new WaitForSeconds(5f);

		hoyeonController.Wakeup();
		yield return new WaitForSeconds(2f);
		hoyeonController.Yawn();
		yield return StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(eventData.dialogueId[0], 1.5f));
		updateEndDial();

		effectManager.playBgm(1);
		yield return new WaitForSeconds(2f);
		yield return StartCoroutine(startDialogue(1));
		fadeScreen.fadeOut(1.5f);
		
		effectManager.stopBgmFadeOut();
		
		yield return new WaitForSeconds(fadeScreen.fadeOutTime);
		yield return new WaitForSeconds(1.5f);

		hoyeonController.Idle();
		fadeScreen.fadeIn();
		yield return new WaitForSeconds(0.8f);
		Utilities.openingPlayed = true;
		effectManager.playBgmFadeIn(2);
		setResultCondition();
	}

}
