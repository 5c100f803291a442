/*
 * While darkness2_block is true, both the portal cursor and the click are ignored; otherwise a
 * click moves without the base isInSystem check.
 */
using UnityEngine;

public class moveStageDark2 : moveStage{

    public void Start() {

        loadManagers();
    }

    public override void OnMouseOver() {

        if (blockMoveStage.darkness2_block)
            return;

        base.OnMouseOver();
    }

    public override void OnMouseDown() {

        if (blockMoveStage.darkness2_block)
            return;

        goToNextStage();
    }
}
