/*
 * Click-triggered base dialogue event with id 25, started only when checkStartCondition passes.
 */
using UnityEngine;

public class peachAfterGetEvent : SimpleDialogueEventEditor
{
    private void Start()
    {
        setEventId(25);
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
