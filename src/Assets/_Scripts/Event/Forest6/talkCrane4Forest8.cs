/*
 * Crane dialogue for id 67. The Crane_forest8 on this object is set to Talk while the base
 * dialogue runs and to Idle afterwards, and no result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCrane4Forest8 : SimpleDialogueEventEditor
{
    private Crane_forest8 crane;

    private void Start()
    {
        setEventId(67);
        crane = this.GetComponent<Crane_forest8>();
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
