/*
 * After a click that passes the start check, runs the base simple dialogue and sets the result
 * condition only once the dialogue has finished.
 */
using System.Collections;
using UnityEngine;

public class talkRabbit3Heaven : SimpleDialogueEventEditor
{
    void Start()
    {
        setEventId(215);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        yield return StartCoroutine(base.eventCoroutine());
        setResultCondition();
    }
}
