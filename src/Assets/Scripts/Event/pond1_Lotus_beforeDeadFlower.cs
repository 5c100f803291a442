/*
 * Event 2: a click that passes the start condition plays the inherited fixed-or-random dialogue
 * sequence.
 */
using UnityEngine;

public class pond1_Lotus_beforeDeadFlower : SimpleDialogueEventEditor {
	
	void Awake()
	{
		setEventId(2);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}
}
