/*
 * While heaven1_block is true, both hover and click are ignored. The flag starts false, so this
 * portal stays open until something sets it.
 */
using UnityEngine;

public class moveStageHeaven1 : moveStage{

    public void Start() {

        loadManagers();
    }
    
    public override void OnMouseOver() {

        if (blockMoveStage.heaven1_block)
            return;

        base.OnMouseOver();
    }

    public override void OnMouseDown() {

        if (blockMoveStage.heaven1_block)
            return;

        goToNextStage();
    }
}
