/*
 * Offers a yes/no choice after the first dialogue. A "no" answer returns control after half a
 * second. A "yes" answer fades out the screen and music, plays one of two cutscenes, and changes
 * to the forest5 stage of the forest scene. The answer reaches HandleChoice through
 * ChoiceUI.choiceHandler and is read by WaitForChoiceCoroutine through the shared choice field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkRabbitTown1 : CutsceneEventEditor {

    Rabbit_town rabbit;
    StageManager stageManager;
    SceneControlManager sceneManager;

    public GameObject cutsceneObj2;


    enum choiceRabbit {
        yes,
        no,
        none
    };
    /// <summary>
    /// Stays none until an answer arrives; WaitForChoiceCoroutine treats none as "keep waiting".
    /// </summary>
    choiceRabbit choice = choiceRabbit.none;

    void Start() {

        setEventId(70);
        loadManagers();
        initiateEvent();
    }

    public void HandleChoice(int pos) {

        if (pos == 0)
            choice = choiceRabbit.yes;
        else if (pos == 1)
            choice = choiceRabbit.no;
        else
            choice = choiceRabbit.none;
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        // Resetting here keeps an answer from an earlier run from ending the wait at once.
        choice = choiceRabbit.none;
        StartCoroutine(startEvent());
    }

    // 오버라이딩, 음악없음 
    public override IEnumerator startEvent() {
        // Only setGameStartEvent is called before the coroutine; when it returns false, the event
        // never starts.
        if (!gameManager.setGameStartEvent())
            yield break;

        yield return StartCoroutine(eventCoroutine());
    }


    public override IEnumerator eventCoroutine() {

        yield return startDialogue(0);
        // initiateEvent runs again here, reloading the cutscene, the fade screen and the manager
        // references before the branch below uses them.
        initiateEvent();

        hoyeonController.Stand();

        loadChoiceUI();
        ChoiceUI.choiceHandler += HandleChoice;
        yield return StartCoroutine(WaitForChoiceCoroutine());

        if (choice == choiceRabbit.no) {
            choice = choiceRabbit.none;
            hoyeonController.Idle();

            yield return new WaitForSeconds(0.5f);
            gameManager.setGameActive();
        }else {
            // 나레이션 부분 비동기 다르게 진행
            effectManager.stopBgmFadeOutFast();
            fadeScreen.fadeOut(1.5f);

            yield return new WaitForSeconds(1f);

            hoyeonController.Idle();
            effectManager.playBgm(8);
            yield return new WaitForSeconds(0.7f);

            fadeScreen.fadeIn();

            // The openHeaven trigger selects the cutscene: cutsceneObj2 plays when its flag is
            // set, otherwise the default cutscene plays.
            if (triggerManager.getTriggerData("openHeaven").flag)          
                yield return StartCoroutine(playCutscene(cutsceneObj2));       
            else
                yield return StartCoroutine(playCutscene());
            

            fadeScreen.fadeOut(3f);

            yield return new WaitForSeconds(1f);
            sceneManager.changeScene(sceneName.forest, stageName.forest5);

            yield return new WaitForSeconds(1f);     
        }
    }

    /// <summary>
    /// Polls every 0.3 seconds and ends only after HandleChoice has stored yes or no, so a position
    /// other than 0 or 1 keeps it waiting.
    /// </summary>
    IEnumerator WaitForChoiceCoroutine() {
        while (true) {
            yield return new WaitForSeconds(0.3f);
            if (choice != choiceRabbit.none)
                break;
        }
    }

    void initiateEvent() {

        loadCutscene();
        loadFadeScreen();

        rabbit = GetComponent<Rabbit_town>();
        stageManager = GM.GetComponent<StageManager>();
        sceneManager = GM.GetComponent<SceneControlManager>();
    }
}
