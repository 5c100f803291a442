/*
 * Crane dialogue for id 58. The Crane_forest7 on this object is set to Talk while the base
 * dialogue runs and to Idle afterwards, and no result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCrane3Forest7 : SimpleDialogueEventEditor
{
    private Crane_forest7 crane;

    private void Start()
    {
        setEventId(58);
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
        crane.Idle();
    }
}
