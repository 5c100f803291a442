/*
 * Stage setup that resets the event editors on the budah objects, then shows the budah either on
 * or off by the openHeaven trigger. In the off state, the number of collected lotus flowers is
 * passed to the off budah. The result is also published through a static flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
//옥계사
public class stage29_dark4 : stageEditor {

    public GameObject budahOn;
    public GameObject budahOff;
    public GameObject[] budahObj;
    public static bool dark4BudahOn = false;

    public override IEnumerator StartStageCoroutine()
    {
        // The reset runs first on every entry, before any budah object is shown or hidden.
        initiateBudahEvents();

        // There is no 0.1-second wait here, so the branch runs in the same frame the stage starts.
        if (triggerManager.getTriggerData("openHeaven").flag)
        {
            setBgm(3);
            dark4BudahOn = true;
            budahOff.SetActive(false);
            budahOn.SetActive(true);
        }
        else
        {
            setBgm(17);
            dark4BudahOn = false;
            budahOff.SetActive(true);
            budahOn.SetActive(false);

            // The flower count is applied only while the off budah is showing.
            checkBudahFlower();
        }

        yield return StartCoroutine(base.StartStageCoroutine());
    }

    /// <summary>
    /// Calls initiateEventEditor on every EventEditor attached directly to each object in budahObj.
    /// </summary>
    private void initiateBudahEvents()
    {
        EventEditor[] eventEditors;
        foreach(GameObject obj in budahObj)
        {
            eventEditors = obj.GetComponents<EventEditor>();
            foreach(EventEditor eve in eventEditors)
            {
                eve.initiateEventEditor();
            }
        }
    }

    /// <summary>
    /// The count is the number of the four getLotus triggers that are set, so it ranges from 0 to
    /// 4. For example, with getLotus1 and getLotus3 set, num is 2.
    /// </summary>
    public void checkBudahFlower(){
		DoubleBudah budah = budahOff.GetComponent<DoubleBudah>();
		int num = 0;
		if (triggerManager.getTriggerData("getLotus1").flag){
			num++;
		}
		if (triggerManager.getTriggerData("getLotus2").flag){
			num++;
		}
		if (triggerManager.getTriggerData("getLotus3").flag){
			num++;
		}
		if (triggerManager.getTriggerData("getLotus4").flag){
			num++;
		}

		budah.setBudahFlower(num); 
	}
}
