/*
 * Once the start check succeeds, a click logs the event's name and calls setResultCondition
 * without starting any coroutine.
 */
using UnityEngine;

public class music6 : EventEditor {

    void Start() {

        setEventId(118);
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        Debug.Log("in event " + eventData.name);
        setResultCondition();
    }
}
