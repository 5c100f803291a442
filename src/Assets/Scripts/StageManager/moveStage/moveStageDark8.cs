/*
 * Chooses between darkness7 and darkness6 by the same trigger rules as the darkness5 exit. It has
 * no block flag and no isInSystem check, and it keeps the base hover cursor.
 */
using UnityEngine;

public class moveStageDark8 : moveStage{

    TriggerManager triggerManager;

    public void Start() {

        loadManagers();
        triggerManager = gameManager.GetComponent<TriggerManager>();
    }

    public override void OnMouseDown() {

        // Example: with firstTalkKing set and firstTalkDeath unset, nextStage is darkness7 every
        // time; with neither flag set, it is darkness6.
        if (checkEnterDark7()) {
            nextStage = stageName.darkness7;
            goToNextStage();
        }

        else if (randomEnterDark7()) {
            nextStage = stageName.darkness7;
            goToNextStage();
        }

        else {
            nextStage = stageName.darkness6;
            goToNextStage();
        }
    }


    bool checkEnterDark7() {
        if (!triggerManager.getTriggerData("firstTalkKing").flag)
            return false;
        if (triggerManager.getTriggerData("firstTalkDeath").flag)
            return false;

        return true;
    }

    bool randomEnterDark7() {
        if (!triggerManager.getTriggerData("firstTalkDeath").flag)
            return false;

        int rand = Random.Range(0, 10);
        if (rand == 0)
            return true;

        return false;
    }
}
