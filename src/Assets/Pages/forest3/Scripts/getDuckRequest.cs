/*
 * Plays the Duck's request on click: five dialogue lines, with an image UI shown between dialogue
 * 1 and 2. Each speaker is posed before its line. Both characters return to Idle before the result
 * condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class getDuckRequest : EventEditor
{
    Duck duck;

    void Start()
    {
        setEventId(120);

        duck = GetComponent<Duck>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();

        duck.Talk();
        yield return startDialogue(0);
        duck.Stand();

        hoyeonController.Talk();
        yield return startDialogue(1);
        hoyeonController.Stand();

        // The wait lets the image named "baby" finish before the Duck's next line starts.
        yield return StartCoroutine(uiManager.showImageUICoroutine("baby"));

        duck.Talk();
        yield return startDialogue(2);
        duck.Stand();

        hoyeonController.startAstonish();
        yield return startDialogue(3);

        hoyeonController.Stand();
        yield return startDialogue(4);

        hoyeonController.Idle();
        duck.Idle();

        setResultCondition();
    }

    
}
