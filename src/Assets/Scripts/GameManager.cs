/*
 * Acts as the single persistent controller that owns the game's four-value state and wires up the
 * sibling manager components on the same object. In Start, a duplicate copy destroys itself, while
 * the surviving copy is kept across scene loads and its init coroutine fetches and initialises
 * every manager in a fixed order. The setGame methods are guarded state transitions: each checks
 * the current state, returns false when the move is not allowed, and otherwise toggles the stage
 * editor and menu to match. The start, load and ending coroutines put triggers, scene and stage in
 * place before play resumes.
 */
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    private GameState gameState;

    private StageManager stageManager;

    private EventManager eventManager;

    private DialogueManager dialogueManager;

    private EffectManager effectManager;

    private TriggerManager triggerManager;

    private SceneControlManager sceneControlManager;

    private UIManager uiManager;

    private SaveLoadManager saveLoadManager;

    /// <summary>
    /// Reads the scene manager's field on every access, so it is only usable after loadManagers has
    /// run from Start.
    /// </summary>
    public sceneName currSceneName { get => sceneControlManager.currSceneName; }

    // Start is called before the first frame update
    void Start()
    {
        // More than one tagged object means another manager already exists, so this copy destroys
        // itself and returns before any setup, leaving the existing manager's state untouched.
        if(GameObject.FindGameObjectsWithTag("gameManager").Length > 1)
        {
            Destroy(gameObject);
            return;
        }

        //오브젝트 파괴 제한
        DontDestroyOnLoad(this);
        // Only the surviving copy reaches this line and turns its listener on.
        GetComponent<AudioListener>().enabled = true;

        //화면 해상도 처리
        Screen.SetResolution(800, 600, true);

        StartCoroutine(initiateGameCoroutine());
    }

    // Update is called once per frame
    void Update()
    {
    }
 
    //게임 액티브상태인지 확인
    public bool isActive()
    {
        return gameState == GameState.active;
    }

    public bool isInSystem()
    {
        if (gameState == GameState.inSystem)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Refused only while in dialogue; from any other state it re-enables the current stage object
    /// and its editor, hides dialogue and shows the menu. For example, inSystem moves to active and
    /// returns true.
    /// </summary>
    public bool setGameActive()
    {
        if (gameState == GameState.inDialogue)
            return false;

        gameState = GameState.active;
        stageManager.getCurrStage().SetActive(true);
        stageManager.getCurrStageEditor().setStageActive(true);
        dialogueManager.setDialogueActive(false);
        uiManager.setMenuActive(true);

        return true;
    }

    /// <summary>
    /// Dialogue can only open from inside an event; called from active or inSystem this returns
    /// false and changes nothing.
    /// </summary>
    public bool setGameInDialogue()
    {
        if (gameState != GameState.inEvent)
            return false;

        stageManager.getCurrStageEditor().setStageActive(false);
        uiManager.setMenuActive(false);
        gameState = GameState.inDialogue;

        return true;
    }

    /// <summary>
    /// Allowed only from active, so an event cannot start on top of another event, dialogue or a
    /// system screen.
    /// </summary>
    public bool setGameStartEvent()
    {
        if (gameState != GameState.active)
            return false;

        gameState = GameState.inEvent;
        stageManager.getCurrStageEditor().setStageActive(false);
        uiManager.setMenuActive(false);

        return true;
    }

    /// <summary>
    /// Accepts active or inDialogue, so a finished dialogue can hand control back to its event.
    /// </summary>
    public bool setGameInEvent()
    {
        if (gameState != GameState.active && gameState != GameState.inDialogue)
            return false;

        gameState = GameState.inEvent;
        stageManager.getCurrStageEditor().setStageActive(false);
        uiManager.setMenuActive(false);

        return true;
    }

    /// <summary>
    /// Unlike the guarded setters, this forces inEvent from any state and always returns true.
    /// </summary>
    public bool setGameEvent()
    {
        gameState = GameState.inEvent;
        stageManager.getCurrStageEditor().setStageActive(false);
        uiManager.setMenuActive(false);

        return true;
    }

    /// <summary>
    /// Refused while in dialogue; unlike setGameActive it leaves the dialogue manager alone.
    /// </summary>
    public bool setGameInSystem()
    {
        if (gameState == GameState.inDialogue)
            return false;

        gameState = GameState.inSystem;
        uiManager.setMenuActive(false);
        stageManager.getCurrStageEditor().setStageActive(false);

        return true;
    }

    /// <summary>
    /// Called by SceneControlManager after a scene change so the dialogue UI is rebuilt.
    /// </summary>
    public void reinitiateManagers()
    {
        dialogueManager.initiateUI();
    }

    private void loadManagers()
    {
        this.stageManager = gameObject.GetComponent<StageManager>();
        this.eventManager = gameObject.GetComponent<EventManager>();
        this.dialogueManager = gameObject.GetComponent<DialogueManager>();
        this.effectManager = gameObject.GetComponent<EffectManager>();
        this.triggerManager = gameObject.GetComponent<TriggerManager>();
        this.sceneControlManager = gameObject.GetComponent<SceneControlManager>();
        this.uiManager = gameObject.GetComponent<UIManager>();
        this.saveLoadManager = gameObject.GetComponent<SaveLoadManager>();
    }

    /// <summary>
    /// Triggers are imported first and the stage manager is set up last; saveLoadManager is ready
    /// here before initiateGameCoroutine calls loadSystemData.
    /// </summary>
    private void initiateManagers()
    {
        triggerManager.initiateTriggerManager();
        eventManager.initiateEventManager();
        effectManager.initiateEffectManager();
        dialogueManager.initiateDialogueManager();
        uiManager.initiateUIManager();
        saveLoadManager.initiateSaveLoadManager();
        sceneControlManager.initiateSceneManager();
        stageManager.initiateStageManager();
    }

    /// <summary>
    /// The stage load is started but not awaited; the fixed 2.5 s wait stands in for load time. The
    /// current stage editor must be a stage1_pond1, or the cast below throws InvalidCastException.
    /// </summary>
    public IEnumerator startGameCoroutine()
    {
        yield return new WaitForSeconds(0.2f);
        triggerManager.resetTriggerData();
        sceneControlManager.setCurrScene(sceneName.pond);
        StartCoroutine(stageManager.loadStageCoroutine(sceneName.pond, stageName.pond1));
        yield return new WaitForSeconds(2.5f);
        this.setGameActive();
        ((stage1_pond1)stageManager.getCurrStageEditor()).startOpening();
    }

    /// <summary>
    /// Unlike a new game, this waits for the stage load to finish and leaves the game state
    /// unchanged.
    /// </summary>
    public IEnumerator loadGameCoroutine(SaveData data)
    {
        triggerManager.setTriggerData(data.triggers);
        sceneControlManager.setCurrScene(data.currScene);
        uiManager.setBackActive(false);
        yield return StartCoroutine(stageManager.loadStageCoroutine(data.currScene, data.currStage));
    }

    public IEnumerator exitGameCoroutine()
    {
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Enters inSystem both before and after the 0.5 s wait, then hands over to the ending UI.
    /// </summary>
    public IEnumerator endingCoroutine()
    {
        setGameInSystem();
        yield return new WaitForSeconds(0.5f);

        setGameInSystem();
        StartCoroutine(uiManager.EndingUICoroutine());
    }

    /// <summary>
    /// The state starts as inSystem, so dialogue and event setters are refused until setGameActive
    /// runs. Volumes are applied only when the settings file exists and reads back.
    /// </summary>
    IEnumerator initiateGameCoroutine()
    {
        loadManagers();
        initiateManagers();
        gameState = GameState.inSystem;

        SystemData data = saveLoadManager.loadSystemData();
        if (data != null)
        {
            effectManager.initiateVol(data.bgmVol, data.seVol);
        }

        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Only one of these is current at a time, stored in gameState.
    /// </summary>
    private enum GameState
    {
        active,
        inDialogue,
        inEvent,
        inSystem
    }
}
