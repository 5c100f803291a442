using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves the game between scenes behind a UI fade. changeScene fades the music and starts the
/// coroutine, which first puts the game into inSystem and aborts if that is refused. It then fades
/// the UI out, asks the stage manager to switch scene and stage, rebuilds the dialogue UI and
/// records the new scene. After fixed waits it fades back in, and the static UIManager.uiFadeOver
/// flag stays false for the whole transition.
/// </summary>
public class SceneControlManager : MonoBehaviour
{
    private GameManager gameManager;

    private StageManager stageManager;

    private EffectManager effectManager;

    private UIManager uiManager;

    private List<sceneName> scenes;

    public sceneName currSceneName;

    private fadeScreenEffect fadeScreen;

    /// <summary>
    /// The music fade starts even if the coroutine then aborts because dialogue is open.
    /// </summary>
    public void changeScene(sceneName nextSceneName, stageName nextStageName)
    {
        effectManager.stopBgmFadeOut();
        StartCoroutine(changeSceneCoroutine(nextSceneName, nextStageName));
    }

    IEnumerator changeSceneCoroutine(sceneName nextSceneName, stageName nextStageName)
    {
        // setGameInSystem refuses only during dialogue, so a scene change cannot begin
        // mid-dialogue.
        if(!gameManager.setGameInSystem())
            yield break;

        gameManager.setGameInSystem();
        effectManager.stopBgmFadeOut();
        UIManager.uiFadeOver = false;

        uiManager.fadeUIObj.SetActive(true);
        uiManager.UIfadeOut();
        yield return new WaitForSeconds(1.0f);

        //스테이지 매니저에서 로딩도 해줄거임
        StartCoroutine(stageManager.setChangeScene(nextStageName, nextSceneName));
        gameManager.reinitiateManagers();
        // The scene name is updated as soon as the change is started, not after loading ends.
        currSceneName = nextSceneName;

        yield return new WaitForSeconds(2.0f);

        uiManager.UIfadeIn();
        yield return new WaitForSeconds(0.5f);
        uiManager.fadeUIObj.SetActive(false);
        UIManager.uiFadeOver = true;

        yield return new WaitForSeconds(1.0f);
    }

    public sceneName getCurrSceneName()
    {
        return currSceneName;
    }

    private void initiateScenes()
    {
        scenes = new List<sceneName>();
        scenes.Add(sceneName.pond);
        scenes.Add(sceneName.forest);
        scenes.Add(sceneName.town);
        scenes.Add(sceneName.darkness);
        scenes.Add(sceneName.heaven);
    }

    private void loadManagers()
    {
        this.gameManager = GetComponent<GameManager>();

        this.stageManager = GetComponent<StageManager>();

        this.effectManager = GetComponent<EffectManager>();

        this.uiManager = GetComponent<UIManager>();
    }

    /// <summary>
    /// This reads EffectManager directly; GameManager initialises effectManager before this
    /// manager, so the fade screen is already set up.
    /// </summary>
    private void loadFadeScreen()
    {
        fadeScreen = gameObject.GetComponent<EffectManager>().getFadeScreen();
    }

    public void setCurrScene(sceneName currScene)
    {
        currSceneName = currScene;
    }

    public void initiateSceneManager()
    {
        loadManagers();
        loadFadeScreen();

        initiateScenes();
    }
}
