/*
 * Event 12: a click that passes the start condition plays the inherited fixed-or-random dialogue
 * sequence.
 */
using UnityEngine;

public class pond3_blockEvent : SimpleDialogueEventEditor {

	void Awake()
	{
		setEventId(12);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

		StartCoroutine(startEvent());
	}
}
