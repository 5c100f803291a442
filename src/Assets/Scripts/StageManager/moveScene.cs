/*
 * A click portal that loads nextScene at nextStage through SceneControlManager and shows the
 * portal cursor while hovered. Start takes the managers from the object tagged gameManager,
 * replacing any GameManager assigned from outside.
 */
using UnityEngine;

public class moveScene : MonoBehaviour {

    public stageName nextStage;
    public sceneName nextScene;

    public GameManager gameManager;

    SceneControlManager sceneManager;
    EffectManager effectManager;

    void Start() {

        loadManagers();
    }

    public void OnMouseOver() {

        effectManager.setMousePortal();
    }

    public void OnMouseExit() {

        effectManager.setMouseCommon();
    }

    private void OnMouseDown() {

        sceneManager.changeScene(nextScene, nextStage);
    }

    void loadManagers() {

        GameObject gm = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = gm.GetComponent<GameManager>();
        sceneManager = gm.GetComponent<SceneControlManager>();
        effectManager = gm.GetComponent<EffectManager>();
    }
}
