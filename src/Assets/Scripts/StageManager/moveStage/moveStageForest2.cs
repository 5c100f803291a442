/*
 * While forest2_block is true, clicks are ignored; the portal cursor still appears on hover.
 */
using UnityEngine;

public class moveStageForest2 : moveStage{

    public void Start() {

        loadManagers();
    }

    public override void OnMouseDown() {

        if (blockMoveStage.forest2_block)
            return;

        goToNextStage();
    }
}
