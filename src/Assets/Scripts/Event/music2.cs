/*
 * Event 100: a click that passes the start condition logs the event name and sets the result
 * condition, with no scripted sequence.
 */
using UnityEngine;

public class music2 : EventEditor {

	void Start()
	{
		setEventId(100);
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
	}
}
