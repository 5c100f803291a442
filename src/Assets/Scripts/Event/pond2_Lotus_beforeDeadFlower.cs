/*
 * Event 4: a click that passes the start condition plays the inherited fixed-or-random dialogue
 * sequence.
 */
using UnityEngine;

public class pond2_Lotus_beforeDeadFlower : SimpleDialogueEventEditor {

	void Awake()
	{
		setEventId(4);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}
}
