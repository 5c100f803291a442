/*
 * Event 99: a click that passes the start condition logs the event name and sets the result
 * condition, with no scripted sequence.
 */
using UnityEngine;

public class music1OK : EventEditor {

	void Start()
	{
		setEventId(99);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
	}
}
