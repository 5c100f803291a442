/*
 * Base class for scripted events. setEventId pulls the event's data from EventManager, and clicks
 * are gated by checkStartCondition. startEvent locks the game through GameManager, runs the
 * subclass's eventCoroutine, waits 0.5 s and unlocks it. Within a sequence, startDialogue plays
 * entries in index order, and setResultCondition writes results through TriggerManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//이벤트 조건 등등 설정하는 공통 스크립트
public class EventEditor : MonoBehaviour
{
    public GameObject GM;
    public GameManager gameManager;
    public EventManager eventManager;
    public TriggerManager triggerManager;
    public DialogueManager dialogueManager;
    public EffectManager effectManager;
    public UIManager uiManager;

    /// <summary>
    /// Stays null until loadEventData runs; the dialogue and condition methods need it loaded
    /// first.
    /// </summary>
    private EventData _eventData;
    public EventData eventData { get { return _eventData; } }

    public int eventId;

    // Stage 플레이어 오브젝트
    public GameObject hoyeon;

    // 플레이어 컨트롤러
    public Hoyeon hoyeonController;

    // 이벤트 선택지
    public GameObject choiceUIObj;
    public ChoiceUI choiceUI;

    // page fade 효과
    public fadeScreenEffect fadeScreen;

    /// <summary>
    /// Counts the entries shown in the current pass.
    /// </summary>
    private int endDialIdx = 0;

    public void setEventId(int id)
    {
        eventId = id;
        // Without eventManager nothing loads here; initiateEventEditor loads the data after
        // finding the managers.
        if (eventManager != null) loadEventData();
    }

    public virtual IEnumerator startEvent()
    {
        // If GameManager refuses, nothing runs and setGameActive is not called.
        if (!gameManager.setGameStartEvent()) yield break;

        yield return StartCoroutine(eventCoroutine());     //실질 이벤트 진행

        yield return new WaitForSeconds(0.5f);
        gameManager.setGameActive();
    }

    public virtual IEnumerator eventCoroutine()
    {
        yield return null;
    }

    public IEnumerator startDialogue(int idx)
    {
        if (!checkStartDialogue(idx)) yield break;
        // An index ahead of endDialIdx waits, checking every Utilities.dialogueTerm seconds.
        // Example: after entries 0 and 1 the count is 2, so startDialogue(2) plays at once.
        while (idx > endDialIdx)
        {
            yield return new WaitForSeconds(Utilities.dialogueTerm);
        }
        yield return StartCoroutine(dialogueManager.showDialogueStackCoroutine(eventData.dialogueId[idx]));
        ++endDialIdx;
        yield return null;
    }

    public virtual void OnMouseOver()
    {
        effectManager.setMouseClickable();
    }

    public void OnMouseExit()
    {
        effectManager.setMouseCommon();
    }

    public void updateEndDial()
    {
        ++endDialIdx;
    }

    public bool checkStartDialogue(int idx)
    {
        // With 3 entries, after 0, 1 and 2 the count is 3, so the next call resets it and the
        // event replays from entry 0.
        if(endDialIdx >= eventData.dialogueId.Length)
        {
            endDialIdx = 0;
        }

        // An out-of-range index makes startDialogue return without showing anything.
        if (idx >= eventData.dialogueId.Length)
        {
            return false;
        }

        return true;
    }

    public bool checkStartCondition()
    {
        // Every condition must pass, so an empty list lets the event start.
        foreach(ConditionData condition in eventData.conditions)
        {
            if (!triggerManager.checkCondition(condition)) return false;
        }
        return true;
    }

    public void setResultCondition()
    {
        foreach (ConditionData condition in eventData.results)
        {
            triggerManager.setCondition(condition);
        }
    }


    public void loadManagers()
    {
        GM = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = GM.GetComponent<GameManager>();
        eventManager = GM.GetComponent<EventManager>();
        triggerManager = GM.GetComponent<TriggerManager>();
        dialogueManager = GM.GetComponent<DialogueManager>();
        effectManager = GM.GetComponent<EffectManager>();
        uiManager = GM.GetComponent<UIManager>();
    }

    public void loadEventData()
    {
        _eventData = eventManager.getEvent(eventId);
    }

    public void loadFadeScreen()
    {
        fadeScreen = effectManager.getFadeScreen();
    }

    public void loadChoiceUI()
    {
        // Each call creates a new instance of choiceUIObj.
        GameObject choiceObj = Instantiate(choiceUIObj);
        choiceUI = choiceObj.GetComponent<ChoiceUI>();
    }

    public void loadHoyeon()
    {
        hoyeonController = hoyeon.GetComponent<Hoyeon>();
    }

    public virtual void initiateEventEditor()
    {
        // eventManager has to be found before loadEventData uses it.
        loadManagers();
        loadEventData();
        loadHoyeon();
    }
}
