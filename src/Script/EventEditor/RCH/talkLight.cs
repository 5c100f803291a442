/*
 * Uses event id 223; a click starts the event only if checkStartCondition passes.
 */
using UnityEngine;

public class talkLight : SimpleDialogueEventEditor
{
    
    void Start()
    {
        setEventId(223);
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
