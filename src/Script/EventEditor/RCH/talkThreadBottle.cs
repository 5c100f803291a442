/*
 * Runs event 152 on click. After dialogue 0 it shows the choice UI and polls until HandleChoice
 * records an answer. A no answer idles hoyeonController; a yes answer fades out, changes to the
 * forest11 stage and fades back in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;




public class talkThreadBottle : EventEditor
{
    private enum choiceBottle { yes, no, none };
    private StageManager stageManager;
    private SceneControlManager sceneManager;
    private choiceBottle choice = choiceBottle.none;

    void Start()
    {
        setEventId(152);
    }
    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        choice = choiceBottle.none;
        StartCoroutine(startEvent());
    }
    /// <summary>
    /// Position 0 means yes and 1 means no; any other value resets to none, so the wait loop keeps
    /// polling.
    /// </summary>
    public void HandleChoice(int pos)
    {
        if (pos == 0)
            choice = choiceBottle.yes;
        else if (pos == 1)
            choice = choiceBottle.no;
        else
            choice = choiceBottle.none;
    }

    public override IEnumerator eventCoroutine()
    {
        // The result condition is set before any dialogue, so it is recorded whichever answer is
        // picked.
        setResultCondition();
        initiateEvent();

        hoyeonController.Stand();
        yield return startDialogue(0);   

        choice = choiceBottle.none;
        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;
        yield return StartCoroutine(WaitForChoiceCoroutine());

        if (choice == choiceBottle.no)
        {
            hoyeonController.Idle();
            yield break;
        }

        
        fadeScreen.fadeOut(2f);
        yield return new WaitForSeconds(0.8f);
        hoyeonController.Idle();
        sceneManager.changeScene(sceneName.forest, stageName.forest11);
        yield return new WaitForSeconds(1.4f);
        fadeScreen.fadeIn();
    }

    IEnumerator WaitForChoiceCoroutine()
    {
        while(true)
        {
            // The choice is checked every 0.3 seconds, so the reaction can lag the click by up to
            // that long.
            yield return new WaitForSeconds(0.3f);
            if (choice != choiceBottle.none)
                yield break;
        }
    }


    void initiateEvent()
    {
        loadFadeScreen();
        stageManager = GM.GetComponent<StageManager>();
        sceneManager = GM.GetComponent<SceneControlManager>();
    }
}
