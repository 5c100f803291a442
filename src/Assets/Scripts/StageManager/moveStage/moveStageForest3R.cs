/*
 * Clicks do nothing while forest3_blockR is true, and that flag starts true; hover still shows the
 * portal cursor.
 */
using UnityEngine;

public class moveStageForest3R : moveStage{

    public void Start() {

        loadManagers();
    }

    public override void OnMouseDown() {

        if (blockMoveStage.forest3_blockR)
            return;

        goToNextStage();
    }
}
