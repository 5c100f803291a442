/*
 * Failure step shared by all three quiz questions: the wrong-answer sound, one tiger line, then
 * idle. It sets no result conditions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tigerQuizWrong : EventEditor
{
    private Tiger tiger;

    public AudioSource quizWrongSE;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(139);

        tiger = GetComponent<Tiger>();
    }

    public override IEnumerator eventCoroutine()
    {
        effectManager.playSE(quizWrongSE);
        tiger.Talk2();
        yield return startDialogue(0);
        tiger.Idle();
        hoyeonController.Idle();
    }
}
