/*
 * Click handler that, once start conditions pass, picks at random between this event's own
 * two-line scene and the talkHoja2 event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkHoja1 : EventEditor
{
    // 다음 이벤트 talkHoja2
    public EventEditor talkHoja2;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(196);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        if(eventRand())
        {
            // The chosen event's own startEvent runs, so its lock and final setGameActive still
            // apply.
            StartCoroutine(talkHoja2.startEvent());
        }
        else
        {
            StartCoroutine(startEvent());
        }
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.startMagic();

        yield return startDialogue(0);

        yield return new WaitForSeconds(0.5f);
        hoyeonController.Stand();

        yield return startDialogue(1);

        hoyeonController.Idle();
    }

    private bool eventRand()
    {
        // Range with int bounds excludes the upper bound, so rand is 0 or 1. That gives talkHoja2
        // a one-in-two chance.
        int rand = UnityEngine.Random.Range(0, 2);

        if(rand != 0)
        {
            return false;
        }

        return true;
    }
}
