/*
 * Second quiz question, reached only from tigerQuiz1. It plays the right-answer sound for the
 * previous question, asks, and waits on a new ChoiceUI the same way. Only position 1 (ans2) leads
 * on to tigerQuiz3; anything else runs tigerQuizWrong.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tigerQuiz2 : EventEditor
{
    private Tiger tiger;

    private tigerQuiz3 nextQuiz;
    private tigerQuizWrong quizWrong;

    public AudioSource quizRightSE;

    private Choice.choiceTigerQuiz choice = Choice.choiceTigerQuiz.none;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(136);

        tiger = GetComponent<Tiger>();

        nextQuiz = GetComponent<tigerQuiz3>();
        quizWrong = GetComponent<tigerQuizWrong>();
    }

    /// <summary>
    /// Positions 0 to 2 become ans1 to ans3, and other values give none, which keeps the wait
    /// going.
    /// </summary>
    public void HandleChoice(int pos)
    {
        if (pos == 0)
        {
            choice = Choice.choiceTigerQuiz.ans1;
        }
        else if (pos == 1)
        {
            choice = Choice.choiceTigerQuiz.ans2;
        }
        else if (pos == 2)
        {
            choice = Choice.choiceTigerQuiz.ans3;
        }
        else
        {
            choice = Choice.choiceTigerQuiz.none;
        }
    }

    public override IEnumerator eventCoroutine()
    {
        effectManager.playSE(quizRightSE);
        tiger.Talk1();
        yield return startDialogue(0);

        tiger.Stand();

        // Cleared here because this component's choice may still hold a value from an earlier
        // round.
        choice = Choice.choiceTigerQuiz.none;

        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;   //핸들러 등록
        yield return StartCoroutine(WaitForChoiceCoroutine());

        // Position 1 is the right answer for this question.
        if (choice == Choice.choiceTigerQuiz.ans2)
        {
            yield return StartCoroutine(nextQuiz.eventCoroutine());
            yield break;
        }
        else
        {
            yield return StartCoroutine(quizWrong.eventCoroutine());
            yield break;
        }

    }

    /// <summary>
    /// Polls every 0.3 s until HandleChoice records a non-none answer.
    /// </summary>
    IEnumerator WaitForChoiceCoroutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.3f);

            if (choice != Choice.choiceTigerQuiz.none)
            {
                yield break;
            }
        }
    }
}
