/*
 * A click does nothing while forest10_block is true; hovering still shows the portal cursor.
 */
using UnityEngine;

public class moveStageForest10 : moveStage{

    public void Start() {

        loadManagers();
    }

    public override void OnMouseDown() {

        if (blockMoveStage.forest10_block)
            return;

        goToNextStage();
    }
}
