/*
 * Asks the player a yes/no question at the rabbit and, on yes, plays a cutscene and then changes
 * to the town scene. The startEvent override gates on gameManager.setGameStartEvent and then runs
 * eventCoroutine. That coroutine shows dialogue 0 and loads the cutscene, the fade screen and the
 * managers. It then subscribes HandleChoice to ChoiceUI.choiceHandler and polls the shared choice
 * field.
 */
using System.Collections;
using UnityEngine;

public class talkRabbitEvent : CutsceneEventEditor
{
    private enum choiceRabbit { yes, no, none };
    private Rabbit rabbit;

    private StageManager stageManager;
    private SceneControlManager sceneManager;

    /// <summary>
    /// Written by HandleChoice and read by the wait loop; none means the event is still waiting for
    /// an answer.
    /// </summary>
    choiceRabbit choice = choiceRabbit.none;

    /// <summary>
    /// A second cutscene, played instead of the default one when the openHeaven trigger flag is
    /// set.
    /// </summary>
    public GameObject cutsceneObj2;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(38);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        choice = choiceRabbit.none; // pre-reset
        StartCoroutine(startEvent());
    }

    /// <summary>
    /// Index 0 is yes and 1 is no; any other index gives none, which keeps the polling going.
    /// </summary>
    public void HandleChoice(int pos)
    {
        if (pos == 0)
        {
            choice = choiceRabbit.yes;
        }
        else if (pos == 1)
        {
            choice = choiceRabbit.no;
        }
        else
        {
            choice = choiceRabbit.none;
        }
    }

    public override IEnumerator startEvent()
    {
        // If the game manager refuses to start the event, the coroutine ends before any dialogue
        // is shown.
        if (!gameManager.setGameStartEvent())
        {
            yield break;
        }
        yield return StartCoroutine(eventCoroutine());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();
        yield return startDialogue(0);
        // Runs after dialogue 0, so the fade screen, the cutscene and sceneManager are only
        // available from here on.
        initiateEvent();

        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;

        yield return StartCoroutine(WaitForChoiceCoroutine());

        if (choice == choiceRabbit.no)
        {
            // On no, the choice is cleared and the game is set active again, so play resumes
            // without a scene change.
            choice = choiceRabbit.none;
            hoyeonController.Idle();
            yield return new WaitForSeconds(0.5f);
            gameManager.setGameActive();
            yield break;
        }

        effectManager.stopBgmFadeOutFast();
        fadeScreen.fadeOut(1.5f);
        yield return new WaitForSeconds(1.0f);
        hoyeonController.Idle();
        effectManager.playBgm(8);
        yield return new WaitForSeconds(0.7f);
        fadeScreen.fadeIn();

        if (triggerManager.getTriggerData("openHeaven").flag)
        {
            yield return StartCoroutine(playCutscene(cutsceneObj2));
        }
        else
        {
            yield return StartCoroutine(playCutscene());
        }

        fadeScreen.fadeOut(3f);
        yield return new WaitForSeconds(1.0f);
        // The last fade out takes 3 seconds, but only 1 second passes before the scene change.
        sceneManager.changeScene(sceneName.town, stageName.town1);
        yield return new WaitForSeconds(1.0f);
    }

    // 여러 줄의 yield return 사이에 Choice Wait 넣기
    IEnumerator WaitForChoiceCoroutine()
    {
        while (true)
        {
            // 선택을 기다립니다.
            yield return new WaitForSeconds(0.3f);
            if (choice != choiceRabbit.none)
            {
                yield break;
            }
        }
    }

    void initiateEvent()
    {
        loadCutscene();
        loadFadeScreen();
        rabbit = GetComponent<Rabbit>();

        stageManager = GM.GetComponent<StageManager>();
        sceneManager = GM.GetComponent<SceneControlManager>();
    }
}
