/*
 * Event 102: a click that passes the start condition logs the event name and sets the result
 * condition, with no scripted sequence.
 */
using UnityEngine;

public class music3 : EventEditor {
	void Start()
	{
		setEventId(102);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
	}
}
