/*
 * Runs a dragon conversation that ends in a three-way choice: change stage to forest7, change
 * stage to forest4, or decline. Start sets event id 69 and caches the Hoyeon_onDragon component
 * and the StageManager. A click that passes the start check clears the shared choice field and
 * starts startEvent, which drives eventCoroutine. That coroutine subscribes HandleChoice to
 * ChoiceUI.choiceHandler, then polls the choice field until HandleChoice writes a value other than
 * none.
 */
using System.Collections;
using UnityEngine;

public class talkDragonForest8 : EventEditor
{
    private enum choiceDragon { forest7, forest4, no, none };
    private Hoyeon_onDragon hoyeon_onDragon;
    private StageManager stageManager;
    /// <summary>
    /// Shared between HandleChoice and WaitForChoiceCoroutine; while it holds none there is no
    /// answer yet and polling continues.
    /// </summary>
    private choiceDragon choice = choiceDragon.none;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(69);
        initiateEvent();
    }

    /// <summary>
    /// Maps the option index to a choice: 0 is forest7, 1 is forest4 and 2 is no. Any other index
    /// resets the field to none, which keeps the wait loop polling.
    /// </summary>
    public void HandleChoice(int pos)
    {
        if (pos == 0)
        {
            choice = choiceDragon.forest7;
        }
        else if (pos == 1)
        {
            choice = choiceDragon.forest4;
        }
        else if (pos == 2)
        {
            choice = choiceDragon.no;
        }
        else
        {
            choice = choiceDragon.none;
        }
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        // Clearing here stops a choice left over from an earlier run from ending the next wait at
        // once.
        choice = choiceDragon.none; // pre-reset
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        loadFadeScreen();
        hoyeon_onDragon.DragonTalk();
        yield return startDialogue(0);
        hoyeon_onDragon.Stand();

        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;

        yield return StartCoroutine(WaitForChoiceCoroutine());

        if (choice == choiceDragon.no)
        {
            hoyeon_onDragon.Idle();
            setResultCondition();
            yield break;
        }

        // Any answer other than no reaches this point; forest7 selects stageName.forest7, and
        // forest4 falls through to the else branch.
        fadeScreen.fadeOut(1);
        yield return new WaitForSeconds(0.5f);
        stageName nextStage;
        if (choice == choiceDragon.forest7)
        {
            nextStage = stageName.forest7;
        }
        else { nextStage = stageName.forest4; }
        choice = choiceDragon.none; // reset
        stageManager.changeStage(stageName.forest8, nextStage);
        yield return new WaitForSeconds(2.2f);
    }

    IEnumerator WaitForChoiceCoroutine()
    {
        // The field is checked every 0.3 seconds, so an answer is noticed up to 0.3 s after it is
        // made.
        while (true)
        {
            // 선택을 기다립니다.
            yield return new WaitForSeconds(0.3f);
            if (choice != choiceDragon.none)
            {
                yield break;
            }
        }
    }

    void initiateEvent()
    {
        GM = GameObject.FindGameObjectWithTag("gameManager");
        hoyeon_onDragon = GetComponent<Hoyeon_onDragon>();
        stageManager = GM.GetComponent<StageManager>();
    }
}
