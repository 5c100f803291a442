/*
 * Plain tiger talk built on SimpleDialogueEventEditor. Clicks are ignored while tiger.tigerChange
 * is true, the opposite of talkTigerRandom's check.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkTiger : SimpleDialogueEventEditor
{
    private Tiger tiger;

    void Start()
    {
        setEventId(140);

        tiger = GetComponent<Tiger>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        if (tiger.tigerChange) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        tiger.Talk1();

        yield return StartCoroutine(base.eventCoroutine());
        tiger.Idle();
    }
}
