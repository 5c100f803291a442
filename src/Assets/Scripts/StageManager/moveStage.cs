/*
 * Base click portal between stages. A click is ignored while gameManager.isInSystem() is true;
 * otherwise it calls goToNextStage, which asks StageManager to move from currStage to nextStage
 * and plays the move sound. Subclasses override OnMouseDown and OnMouseOver to add their own
 * gates.
 */
using UnityEngine;

public class moveStage : MonoBehaviour {


    public stageName currStage;
    public stageName nextStage;

    public GameManager gameManager;

    StageManager stageManager;
    EffectManager effectManager;


    public void Start() {

        loadManagers();
    }

    public virtual void OnMouseDown() {

        if (gameManager.isInSystem())
            return;

        goToNextStage();
    }

    // 마우스가 가까이 갈 시 포탈모양으로 변경
    public virtual void OnMouseOver() {

        effectManager.setMousePortal();
    }

    // 마우스가 멀어지면 원래대로 돌아옴
    public void OnMouseExit() {

        effectManager.setMouseCommon();
    }

    // 다음 스테이지로 넘어감
    public void goToNextStage() {

        stageManager.changeStage(currStage, nextStage);
        effectManager.playMoveStageSE();
    }

    // 매니저 로드(이벤트 스크립트에서도 사용해서 別 함수로 만듬)
    public void loadManagers() {

        // Overwrites any inspector-assigned gameManager with the component found on the tagged
        // object.
        GameObject gm = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = gm.GetComponent<GameManager>();
        stageManager = gm.GetComponent<StageManager>();
        effectManager = gm.GetComponent<EffectManager>();
    }
}
