/*
 * Click event that runs only while tiger.tigerChange is true. It plays hoeSE, clears the flag,
 * folds the tail and shows one line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkTigerRandom : EventEditor
{
    private Tiger tiger;
    public AudioSource hoeSE;

    void Start()
    {
        setEventId(141);

        tiger = GetComponent<Tiger>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        if (!tiger.tigerChange) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        effectManager.playSE(hoeSE);
        // Clearing the flag means this runs once each time tigerChange turns true.
        tiger.tigerChange = false;
        tiger.foldTail();
        tiger.Talk2();
        yield return startDialogue(0);
        tiger.Idle();

        hoyeonController.Idle();
    }
}
