/*
 * Event 3: a click that passes the start condition plays the inherited fixed-or-random dialogue
 * sequence.
 */
using UnityEngine;

public class pond1_Lotus_afterDeadFlower : SimpleDialogueEventEditor {

	void Awake()
	{
		setEventId(3);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}
}
