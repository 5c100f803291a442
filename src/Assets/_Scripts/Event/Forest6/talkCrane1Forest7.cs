/*
 * Crane dialogue for id 56. The crane is set to Talk during the base dialogue, and
 * setResultCondition runs after the dialogue ends but before the crane returns to Idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCrane1Forest7 : SimpleDialogueEventEditor
{
    private Crane_forest7 crane;

    private void Start()
    {
        setEventId(56);
        crane = this.GetComponent<Crane_forest7>();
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
        crane.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        setResultCondition();
        crane.Idle();
    }
}
