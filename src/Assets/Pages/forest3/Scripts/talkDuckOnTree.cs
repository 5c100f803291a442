/*
 * Plays the inherited simple dialogue for event 128 between the Duck's Talk and Idle poses. A
 * click starts it without calling checkStartCondition.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkDuckOnTree : SimpleDialogueEventEditor
{
    Duck duck;
    public bool hoyeonOnTree;

    void Start()
    {
        setEventId(128);

        duck = GetComponent<Duck>();
    }

    void OnMouseDown()
    {
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        duck.Talk();
        yield return StartCoroutine(base.eventCoroutine());
        duck.Idle();
    }
}
