using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstEnterBell : EventEditor {

	public GameObject magpieObj;

	private Magpie magpie;

	void Start()
	{
		setEventId(108);
		magpie = magpieObj.GetComponent<Magpie>();
	}

	/// <summary>
	/// Public entry point that returns without activating the game when the start condition fails.
	/// </summary>
	public void startFirstEnterBellEvent()
	{
		if(!checkStartCondition())
			return;

		gameManager.setGameActive();
		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()
	{
		magpie.Stand();
		yield return new WaitForSeconds(2f);

		hoyeonController.Stand();
		magpie.Talk();
		yield return startDialogue(0);

		magpie.Stand();
		hoyeonController.startAstonish();
		yield return startDialogue(1);

		hoyeonController.Stand();
		magpie.Talk();
		yield return startDialogue(2);

		magpie.Stand();
		hoyeonController.Talk();
		yield return startDialogue(3);

		hoyeonController.Stand();
		magpie.Talk();
		yield return startDialogue(4);

		magpie.Stand();
		hoyeonController.Talk();
		yield return startDialogue(5);

		hoyeonController.Stand();
		magpie.Talk();
		yield return startDialogue(6);

		// Bgm 7 starts only after the last line, just before the result condition is set.
		magpie.Idle();
		hoyeonController.Idle();
		effectManager.playBgm(7);
		setResultCondition();
	}
}
