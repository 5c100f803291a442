/*
 * A click that passes the start check logs the event's name and calls setResultCondition at once,
 * with no coroutine.
 */
using UnityEngine;

public class music4 : EventEditor {

    void Start() {

        setEventId(104);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
    }
}
