/*
 * Click-triggered base dialogue event with id 24, started only when checkStartCondition passes.
 */
using UnityEngine;

public class peachBeforeGetEvent : SimpleDialogueEventEditor
{
    private void Start()
    {
        setEventId(24);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }
}
