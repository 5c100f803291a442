/*
 * Base dialogue for id 62, with the cloud on this object set to Talk while it plays and to Idle
 * once base.eventCoroutine completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCloudEvent : SimpleDialogueEventEditor
{
    private Cloud cloud;

    private void Start()
    {
        setEventId(62);
        cloud = this.GetComponent<Cloud>();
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
        cloud.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        cloud.Idle();
    }
}
