/*
 * Event 5: a click that passes the start condition plays the inherited fixed-or-random dialogue
 * sequence.
 */
using UnityEngine;

public class pond2_Lotus_afterDeadFlower : SimpleDialogueEventEditor {

	void Awake()
	{
		setEventId(5);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}
}
