/*
 * Plays a five-line exchange between a rider character and three cranes. Each crane is a
 * Crane_forest7 read from an assigned GameObject. All cranes are set to Stand first, and the
 * speaker for each line is switched to Talk and then back to Stand around it. crane3 never speaks.
 * Everyone returns to Idle before the result condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkCraneForest7 : EventEditor
{
    /// <summary>
    /// Start reads components from these three objects and from hoyeon_onDragonObj, so all four
    /// must be assigned before Start runs.
    /// </summary>
    public GameObject crane1Obj;
    public GameObject crane2Obj;
    public GameObject crane3Obj;

    public GameObject hoyeon_onDragonObj;

    Crane_forest7 crane1;
    Crane_forest7 crane2;
    Crane_forest7 crane3;

    Hoyeon_onDragon hoyeon_onDragon;

    void Start()
    {
        setEventId(55);

        crane1 = crane1Obj.GetComponent<Crane_forest7>();
        crane2 = crane2Obj.GetComponent<Crane_forest7>();
        crane3 = crane3Obj.GetComponent<Crane_forest7>();
        hoyeon_onDragon = hoyeon_onDragonObj.GetComponent<Hoyeon_onDragon>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        // crane3 stays in Stand for the whole exchange because it has no lines.
        crane1.Stand();
        crane2.Stand();
        crane3.Stand();

        hoyeon_onDragon.OnDragon_Talk();

        yield return startDialogue(0);
        hoyeon_onDragon.OnDragon_Stand();

        crane1.Talk();
        yield return startDialogue(1);
        crane1.Stand();

        crane2.Talk();
        yield return startDialogue(2);

        crane2.Stand();

        hoyeon_onDragon.OnDragon_Talk();

        yield return startDialogue(3);
        hoyeon_onDragon.OnDragon_Stand();

        crane1.Talk();
        yield return startDialogue(4);
        crane1.Stand();

        hoyeon_onDragon.OnDragon_Idle();
        crane1.Idle();
        crane2.Idle();
        crane3.Idle();

        setResultCondition();

    }
}
