/*
 * Stage setup that lights or darkens the stage according to the lightOn trigger and shares the
 * result through a static flag and the stage's exit block.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//수리바위

public class stage28_dark2 : stageEditor
{

    public GameObject darkObj;
    /// <summary>
    /// Static, so other code can read the lit state this stage last set; it is rewritten on every
    /// entry.
    /// </summary>
    public static bool dark2LightOn = false;

    public override IEnumerator StartStageCoroutine()
    {
        gameManager.setGameInSystem();
        yield return new WaitForSeconds(0.1f);
        setBgm(15);

        // The three values move together: lit means the dark overlay is hidden and the exit is
        // open.
        if (triggerManager.getTriggerData("lightOn").flag)
        {
            darkObj.SetActive(false);
            dark2LightOn = true;
            blockMoveStage.darkness2_block = false;

        }
        else
        {
            darkObj.SetActive(true);
            dark2LightOn = false;
            blockMoveStage.darkness2_block = true;
        }
        yield return StartCoroutine(base.StartStageCoroutine());
    }
}
