/*
 * A click with a passing start check writes the event name to the log, then calls
 * setResultCondition directly.
 */
using UnityEngine;

public class music5 : EventEditor {

    void Start() {

        setEventId(106);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
    }
}
