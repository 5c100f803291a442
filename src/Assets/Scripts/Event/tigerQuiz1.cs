/*
 * First quiz question. The tiger asks, a new ChoiceUI is created, and HandleChoice is added to
 * ChoiceUI.choiceHandler to record the picked position. A polling coroutine waits for that value:
 * position 0 runs tigerQuiz2 inline, and any other answer runs tigerQuizWrong.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tigerQuiz1 : EventEditor
{
    private Tiger tiger;

    private tigerQuiz2 nextQuiz;
    private tigerQuizWrong quizWrong;

    private Choice.choiceTigerQuiz choice = Choice.choiceTigerQuiz.none;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(135);

        tiger = GetComponent<Tiger>();

        nextQuiz = GetComponent<tigerQuiz2>();
        quizWrong = GetComponent<tigerQuizWrong>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        choice = Choice.choiceTigerQuiz.none;

        StartCoroutine(startEvent());
    }

    /// <summary>
    /// Maps positions 0, 1 and 2 to ans1 to ans3. Any other value becomes none, which keeps the
    /// wait loop going.
    /// </summary>
    public void HandleChoice(int pos)
    {
    	if(pos == 0)
    	{
    		 choice = Choice.choiceTigerQuiz.ans1;
    	}
    	else if(pos == 1)
    	{
    		 choice = Choice.choiceTigerQuiz.ans2;
    	}
    	else if(pos == 2)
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
        tiger.Talk1();
        yield return startDialogue(0);

        tiger.Stand();

        // Reset right before the UI appears, so only an answer to this question ends the wait.
        choice = Choice.choiceTigerQuiz.none;

        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;   //핸들러 등록
        yield return StartCoroutine(WaitForChoiceCoroutine());

        if(choice == Choice.choiceTigerQuiz.ans1)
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
    /// Checks every 0.3 s, so the quiz resumes up to about 0.3 s after HandleChoice records an
    /// answer. It keeps polling while choice is none.
    /// </summary>
    IEnumerator WaitForChoiceCoroutine()
    {
        while(true)
        {
            yield return new WaitForSeconds(0.3f);

            if(choice != Choice.choiceTigerQuiz.none)
            {
                yield break;
            }
        }
    }
}
