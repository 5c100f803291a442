/*
 * Uses event id 155; a click starts the event only if checkStartCondition passes.
 */
using UnityEngine;

public class treeDarkness2 : SimpleDialogueEventEditor
{
    
    void Start()
    {
        setEventId(155);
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
