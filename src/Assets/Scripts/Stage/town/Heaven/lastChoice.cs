/*
 * Asks a final yes/no question and, on yes, fades out and changes the stage from heaven2 to
 * heaven3. startEvent gates on gameManager.setGameStartEvent. eventCoroutine then sets the result
 * condition, loads the fade screen and the StageManager, and shows dialogue 0. Finally it
 * subscribes HandleChoice to ChoiceUI.choiceHandler and polls the choice field every 0.3 seconds.
 */
using System.Collections;
using UnityEngine;

public class lastChoice : EventEditor
{
    private enum Choice { yes, no, none };
    private StageManager stageManager;

    private Choice choice = Choice.none;
    // Start is called before the first frame update
    void Start()
    {
        setEventId(218);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        choice = Choice.none; // pre-reset
        StartCoroutine(startEvent());
    }

    /// <summary>
    /// Index 0 is yes and 1 is no; any other index gives none, which keeps the wait going.
    /// </summary>
    public void HandleChoice(int pos)
    {
        if (pos == 0)
        {
            choice = Choice.yes;
        }
        else if (pos == 1)
        {
            choice = Choice.no;
        }
        else
        {
            choice = Choice.none;
        }
    }

    public override IEnumerator startEvent()
    {
        if (!gameManager.setGameStartEvent())
        {
            yield break;
        }
        yield return StartCoroutine(eventCoroutine());
    }

    public override IEnumerator eventCoroutine()
    {
        // Set before the question, so it happens whether the player then picks yes or no.
        setResultCondition();
        initiateEvent();
        hoyeonController.Blossom_Stand();
        yield return startDialogue(0);

        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;

        yield return StartCoroutine(WaitForChoiceCoroutine());

        // On no, the choice is cleared and the game is set active again, so the stage stays as it
        // is.
        if (choice == Choice.no)
        {
            choice = Choice.none;
            hoyeonController.Blossom_Idle();
            gameManager.setGameActive();
            yield break;
        }
        choice = Choice.none;
        yield return new WaitForSeconds(1.5f);
        // The fade lasts 5 seconds and the two waits add up to 4.5 seconds, so the stage changes
        // just before the fade completes.
        fadeScreen.fadeOut(5f);
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(4f);
        stageManager.changeStage(stageName.heaven2, stageName.heaven3);
    }

    IEnumerator WaitForChoiceCoroutine()
    {
        while (true)
        {
            // 선택을 기다립니다.
            yield return new WaitForSeconds(0.3f);
            if (choice != Choice.none)
            {
                yield break;
            }
        }
    }

    void initiateEvent()
    {
        loadFadeScreen();
        stageManager = GM.GetComponent<StageManager>();
    }

}
