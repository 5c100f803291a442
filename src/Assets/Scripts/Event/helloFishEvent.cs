/*
 * Event 8: clicking the fish, when the start condition holds, usually plays a short greeting. In 1
 * of 20 clicks it runs the byeFishEvent instead. The greeting plays two sound effects and starts
 * the bubble's fish jump. It shows a random auto-ending line without waiting for it and
 * instantiates helloFish 0.25 s in. The greeting takes about 2.1 s in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class helloFishEvent : EventEditor {

	public GameObject helloFish;
	public Animator fishAnim;
	public Animator bubbleAnim;
	public byeFishEvent byeFish;

	public AudioSource helloFishSE1;
	public AudioSource helloFishSE2;

	private bubble bubbleController;

	void Awake()
	{
		setEventId(8);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		if(isFishDead()){
			StartCoroutine(byeFish.startEvent());
			return;
		}
		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		hoyeonController.Stand();
		effectManager.playSE(helloFishSE1);
		bubbleController.startFishJump();
		StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(getRandomDialogueId(), 0.5f));
		yield return new WaitForSeconds(0.25f);
		Instantiate(helloFish);

		yield return new WaitForSeconds(0.5f);
		effectManager.playSE(helloFishSE2);
		yield return new WaitForSeconds(0.85f);
		hoyeonController.Idle();
		yield return new WaitForSeconds(0.5f);
	}

	private bool isFishDead(){
		// Random.Range(0, 20) returns 0 to 19, and only 0 counts as dead: a 1-in-20 (5%) chance
		// per click.
		int random = Random.Range(0, 20);
		if(random != 0) return false;
		return true;
	}

	private int getRandomDialogueId(){
		// Expects a non-empty randomDialogueId array. The int Range excludes its upper bound, so 4
		// entries give index 0 to 3.
		int length = eventData.randomDialogueId.Length;
		int random = Random.Range(0, length);
		return eventData.randomDialogueId[random];
	}

	public override void initiateEventEditor()
	{
		base.initiateEventEditor();
		bubbleController = GetComponent<bubble>();
		// bubbleController is set only here, so this setup must run before eventCoroutine. byeFish
		// is overwritten with the byeFishEvent on this same GameObject, replacing any Inspector
		// value.
		byeFish = GetComponent<byeFishEvent>();
	}

}
