/*
 * Shows one dialogue stack for an event and then restores the character's pose. If the
 * randomDialogueId array is empty it shows dialogueId[0], otherwise one random entry of that
 * array. Stand is set before the dialogue, Idle after it, and then 0.5 s pass. No result condition
 * is set here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SimpleDialogueEventEditor : EventEditor {
	
	private float eventTerm = 0.2f;

	public override IEnumerator eventCoroutine()
	{
		hoyeonController.Stand();
		if(hasNoRandomDialogue()){
			yield return StartCoroutine(SimpleDialogueCoroutine());
		} else {
			yield return StartCoroutine(RandomDialogueCoroutine());
		}
		hoyeonController.Idle();
		yield return new WaitForSeconds(0.5f);
	}

	private IEnumerator SimpleDialogueCoroutine(){
		yield return StartCoroutine(dialogueManager.showDialogueStackCoroutine(eventData.dialogueId[0]));
	}

	private IEnumerator RandomDialogueCoroutine(){
		yield return StartCoroutine(dialogueManager.showDialogueStackCoroutine(getRandomDialogueId()));
	}

	private bool hasNoRandomDialogue(){
		return eventData.randomDialogueId.Length <= 0;
	}

	/// <summary>
	/// Reached only when the array is non-empty, because eventCoroutine checks hasNoRandomDialogue
	/// first. The int overload of Random.Range excludes its upper bound, so 3 entries give index 0,
	/// 1 or 2.
	/// </summary>
	private int getRandomDialogueId(){
		int length = eventData.randomDialogueId.Length;
		int random = Random.Range(0, length);
		return eventData.randomDialogueId[random];
	}

	public override void OnMouseOver(){
		effectManager.setMouseClickable();
	}
}
