using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkDragonAfterPeachEvent : CutsceneEventEditor
{
    private Dragon dragon;
    private StageManager stageManager;
    private choiceDragon choice = choiceDragon.none;

    private void Start()
    {
        setEventId(33);
        initiateEvent();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        // Reset before each run so that an answer left from an earlier run cannot end the wait at
        // once.
        choice = choiceDragon.none;
        StartCoroutine(startEvent());
    }

    /// <summary>
    /// Index 0 maps to yes and 1 to no. Any other index sets none, so the wait keeps polling.
    /// </summary>
    public void HandleChoice(int pos)
    {
        if (pos == 0)
        {
            choice = choiceDragon.yes;
        }
        else if (pos == 1)
        {
            choice = choiceDragon.no;
        }
        else
        {
            choice = choiceDragon.none;
        }
    }
    public override IEnumerator eventCoroutine()
    {
        loadFadeScreen();
        dragon.Talk();

        yield return startDialogue(0);


        dragon.Stand();

        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;
        yield return StartCoroutine(WaitForChoiceCoroutine());

        // Only this branch calls setResultCondition. The yes path continues to the cutscene and
        // the stage change.
        if (choice == choiceDragon.no)
        {
            hoyeonController.Idle();
            setResultCondition();
            yield break;
        }



        effectManager.stopBgmFadeOut();
        fadeScreen.fadeOut(1.5f);

        yield return new WaitForSeconds(1.5f);
        effectManager.playBgm(5);
        yield return StartCoroutine(playCutscene());

        fadeScreen.fadeOut(2f);
        yield return new WaitForSeconds(1f);
        stageManager.changeStage(stageName.forest4, stageName.forest7);
        yield return new WaitForSeconds(3f);
    }

    private IEnumerator WaitForChoiceCoroutine()
    {
        while (true)
        {
            // Checks every 0.3 s, so an answer is noticed up to 0.3 s late. If choice stays none,
            // the loop never exits.
            yield return new WaitForSeconds(0.3f);
            if (choice != choiceDragon.none)
                break;
        }
    }

    private enum choiceDragon
    {
        yes,
        no,
        none,
    }

    private void initiateEvent()
    {
        // FindGameObjectWithTag returns null when no object has this tag, and the GetComponent
        // call on GM would then throw.
        GM = GameObject.FindGameObjectWithTag("gameManager");
        dragon = this.GetComponent<Dragon>();
        stageManager = GM.GetComponent<StageManager>();
        loadCutscene();
    }
}
