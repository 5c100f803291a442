/*
 * A click is refused while forest3_blockL is true, which starts false; hover keeps the base
 * cursor.
 */
using UnityEngine;

public class moveStageForest3L : moveStage{

    public void Start() {

        loadManagers();
    }

    public override void OnMouseDown() {

        if (blockMoveStage.forest3_blockL)
            return;

        goToNextStage();
    }
}
