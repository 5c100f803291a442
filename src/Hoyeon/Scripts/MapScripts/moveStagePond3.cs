/*
 * A stage-move trigger whose click does nothing while blockMoveStage.pond3_block is true;
 * otherwise it moves on through goToNextStage.
 */
using UnityEngine;

public class moveStagePond3 : moveStage
{
    public void Start()
    {
        loadManagers();
    }

    public override void OnMouseDown()
    {
        if (blockMoveStage.pond3_block)
        {
            return;
        }
       
        goToNextStage();
    }

}
