/*
 * Starts the simple dialogue event with id 1 on every click, with no start check.
 */
using UnityEngine;

public class bigLotusEvent : SimpleDialogueEventEditor
{
    void Awake()
    {
        setEventId(1);
    }

    void OnMouseDown()
    { 
        StartCoroutine(startEvent());
    }
}
