/*
 * Pond stage start that calls setBgm(2) after 0.1 seconds and runs the base start only if the
 * opening trigger flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UIElements;

public class stage1_pond1 : stageEditor
{
    


    public override IEnumerator StartStageCoroutine()
    {
        yield return new WaitForSeconds(0.1f);
   
        setBgm(2);

        if (triggerManager.getTriggerData("opening").flag)
        {

            StartCoroutine(base.StartStageCoroutine());
            yield break;
        }

        
    }

    /// <summary>
    /// Clears Utilities.openingPlayed before starting the event registered as "opening".
    /// </summary>
    public void startOpening()
    {
        Utilities.openingPlayed = false;
        openingEvent opening = (openingEvent)getEventEditor("opening");
        opening.startOpeningEvent();
    }
}
