/*
 * Final step after a right third answer. It applies the results, plays the right-answer sound with
 * one tiger line, folds the tail and clears blockMoveStage.forest10_block.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tigerQuizCorrect : EventEditor
{
    private Tiger tiger;

    public AudioSource quizRightSE;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(138);

        tiger = GetComponent<Tiger>();

    }
    public override IEnumerator eventCoroutine()
    {
        setResultCondition();

        effectManager.playSE(quizRightSE);
        tiger.Talk1();
        yield return startDialogue(0);

        tiger.foldTail();
        // Written through the class name, so this flag is static on blockMoveStage.
        blockMoveStage.forest10_block = false;

        tiger.Idle();
        hoyeonController.Idle();
    }
}
