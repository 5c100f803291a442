/*
 * Event 199: clicking the servant, when the start condition holds, runs the inherited dialogue
 * sequence. The servant is set to Talk before it and Idle after it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkServantAfterMaster : SimpleDialogueEventEditor {

	private HorseServant servant;

	void Start()
	{
		setEventId(199);
		servant = GetComponent<HorseServant>();
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}

	public override IEnumerator eventCoroutine()	
	{
		servant.Talk();
		yield return StartCoroutine(base.eventCoroutine());
		servant.Idle();
	}
}
