/*
 * Keeps the stage objects that are direct children of the object tagged "stageObject", tracks
 * which one is current, and switches between them. initiateStageManager, or reinitiateStageManager
 * after a scene load, must run first, because they fill stageList, which every lookup by stageName
 * searches. changeStage swaps stages inside one scene behind the UIManager fade. setChangeScene
 * and loadStageCoroutine destroy the stage container, load a scene and rebuild the list there.
 * Starting a stage means running the current stageEditor's startStage coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageManager : MonoBehaviour
{
    public GameManager gameManager;

    public UIManager uiManager;

    private fadeScreenEffect fadeScreen;

    /// <summary>
    /// Rebuilt by initiateStageList; it holds only children tagged "stage", in child order.
    /// </summary>
    private List<GameObject> stageList;

    private GameObject stageObject;

    /// <summary>
    /// Read by the getCurr methods; it stays null until one of the setCurrStage methods runs, so
    /// those getters need that call first.
    /// </summary>
    private GameObject currentStage;

    public void changeStage(stageName currStageName, stageName nextStageName)
    {
        StartCoroutine(changeStageCoroutine(currStageName, nextStageName));
    }

    public IEnumerator changeStageCoroutine(stageName currStageName, stageName nextStageName)
    {
        // Returns at once when gameManager.isInSystem() is true; otherwise setGameInSystem is
        // called before the first yield.
        if (gameManager.isInSystem())
            yield break;

        gameManager.setGameInSystem();
        getCurrStageEditor().setStageActive(false);
        // Cleared here and set back to true only after the fade-in ends, so readers of this static
        // flag see false for the whole transition.
        UIManager.uiFadeOver = false;

        uiManager.fadeUIObj.SetActive(true);
        uiManager.UIfadeOut();
        // Timeline: 1.0 s fade-out, 0.5 s more, then the swap, 1.5 s while the next stage starts,
        // the fade-in, and 0.5 s more, about 3.5 s in all.
        yield return new WaitForSeconds(1.0f);

        //게임 오브젝트 로딩하기
        GameObject currStage = getStage(currStageName);
        // getStage returns null for a name that matches no stage in stageList.
        GameObject nextStage = getStage(nextStageName);

        yield return new WaitForSeconds(0.5f);

        currStage.SetActive(false);
        nextStage.SetActive(true);

        // Not awaited, so the next stage's startStage runs alongside the remaining fade timing.
        StartCoroutine(setCurrStageCoroutine(nextStage));

        yield return new WaitForSeconds(1.5f);

        uiManager.UIfadeIn();
        yield return new WaitForSeconds(0.5f);
        uiManager.fadeUIObj.SetActive(false);
        UIManager.uiFadeOver = true;
    }

    public IEnumerator setChangeScene(stageName nextStage, sceneName nextScene)
    {
        //기존 오브젝트 파괴해버리기
        Destroy(stageObject);
        yield return new WaitForSeconds(Utilities.stageChangeTerm);
        // LoadScene completes on a later frame, so the wait after it lets the new scene's tagged
        // objects exist before reinitiateStageManager searches for them.
        SceneManager.LoadScene(nextScene.ToString());
        yield return new WaitForSeconds(Utilities.sceneLoadTerm);
        reinitiateStageManager(nextStage);
    }

    /// <summary>
    /// Linear search on each stageEditor's StageName; the first match wins, and null comes back
    /// when no stage has that name.
    /// </summary>
    private GameObject getStage(stageName name)
    {
        foreach(GameObject i in stageList)
        {
            if(i.GetComponent<stageEditor>().StageName == name)
            {
                return i;
            }
        }

        return null;
    }

    /// <summary>
    /// Starts the stage without waiting for it; the coroutine overloads below yield until
    /// startStage finishes.
    /// </summary>
    public void setCurrStage(stageName name)
    {
        currentStage = getStage(name);
        StartCoroutine(getCurrStageEditor().startStage());
    }

    public IEnumerator setCurrStageCoroutine(stageName name)
    {
        currentStage = getStage(name);
        yield return StartCoroutine(getCurrStageEditor().startStage());
    }

    /// <summary>
    /// Skips the name lookup when the caller already holds the stage object, as
    /// changeStageCoroutine does.
    /// </summary>
    public IEnumerator setCurrStageCoroutine(GameObject stage)
    {
        currentStage = stage;
        yield return StartCoroutine(getCurrStageEditor().startStage());
    }


    public stageName getCurrStageName()
    {
        return currentStage.GetComponent<stageEditor>().StageName;
    }

    public GameObject getCurrStage()
    {
        return currentStage;
    }

    public stageEditor getCurrStageEditor()
    {
        return getCurrStage().GetComponent<stageEditor>();
    }

    /// <summary>
    /// Works like setChangeScene, but with no wait before LoadScene and a fixed 2 s wait after it.
    /// </summary>
    public IEnumerator loadStageCoroutine(sceneName currScene, stageName currStage)
    {
        //기존 오브젝트 파괴해버리기
        Destroy(stageObject);
        SceneManager.LoadScene(currScene.ToString());
        yield return new WaitForSeconds(2.0f);
        reinitiateStageManager(currStage);
    }

    public void reinitiateStageManager(stageName nextStage)
    {
        //stageObject를 태그로 찾고 stage 들을 다 찾아야함

        stageObject = GameObject.FindGameObjectWithTag("stageObject");

        initiateStageList();

        // StartCoroutine runs the stage coroutine up to its first yield immediately, so that part
        // runs before the container is set active below.
        StartCoroutine(setCurrStageCoroutine(nextStage));

        stageObject.SetActive(true);
    }

    private void initiateStageList()
    {
        Transform stageObjectTransform = stageObject.transform;

        stageList = new List<GameObject>();
        // Only direct children are checked. For children A (tagged stage), B (untagged) and C
        // (tagged stage), the list becomes [A, C] and both are deactivated, while B is left as it
        // was.
        for(int i = 0; i < stageObjectTransform.childCount; i++)
        {
            GameObject currStageObject = stageObjectTransform.GetChild(i).gameObject;

            if (currStageObject.CompareTag("stage"))
            {
                stageList.Add(currStageObject);
                currStageObject.SetActive(false);
            }
        }
    }

    private void loadFadeScreen()
    {
        fadeScreen = gameObject.GetComponent<EffectManager>().getFadeScreen();
    }

    /// <summary>
    /// Used for the first scene; unlike reinitiateStageManager, it also loads the fade screen and
    /// sets no current stage.
    /// </summary>
    public void initiateStageManager()
    {
        stageObject = GameObject.FindGameObjectWithTag("stageObject");

        initiateStageList();
        loadFadeScreen();
    }
}
