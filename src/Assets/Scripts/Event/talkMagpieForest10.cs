/*
 * Magpie talk built on SimpleDialogueEventEditor. The magpie talks during the base dialogue and
 * idles afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkMagpieForest10 : SimpleDialogueEventEditor
{
    private Magpie_forest magpie;

    void Start()
    {
        setEventId(142);

        magpie = GetComponent<Magpie_forest>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        magpie.Talk();

        yield return StartCoroutine(base.eventCoroutine());
        magpie.Idle();
    }
}
