using UnityEngine;

public class moveStageForest2 : moveStage{

    public moveStageForest2() { }

    public void Start() {

        loadManagers();
    }

    public override void OnMouseDown() {

        if (blockMoveStage.forest2_block)
            return;

        goToNextStage();
    }
}
