/*
 * When checkStartCondition passes, a click logs the event name and then immediately calls
 * setResultCondition.
 */
using UnityEngine;

public class music4OK : EventEditor {

    void Start() {

        setEventId(105);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
    }
}
