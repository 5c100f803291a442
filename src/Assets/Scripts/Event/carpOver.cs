/*
 * Event 92: a click that passes the start condition logs the event name and sets the result
 * condition at once, with no scripted sequence. Hovering shows the portal cursor.
 */
using UnityEngine;

public class carpOver : EventEditor {

	Carp carp;

	void Start()
	{
		setEventId(92);
		carp = GetComponent<Carp>();
	}

	public override void OnMouseOver()
	{
		effectManager.setMousePortal();
	}

	void OnMouseDown()
	{
		if(!checkStartCondition())
			return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
	}
}
