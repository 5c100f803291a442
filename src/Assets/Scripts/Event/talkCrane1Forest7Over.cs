/*
 * Click-started single line from crane1. crane1 talks over dialogue 0 while Hoyeon stands, and
 * then both go idle. No result conditions are set, so the talk can repeat as long as the start
 * conditions keep passing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCrane1Forest7Over : EventEditor
{
    public GameObject crane1Obj;
    public GameObject crane2Obj;
    public GameObject crane3Obj;

    private Crane_forest7 crane1;
    private Crane_forest7 crane2;
    private Crane_forest7 crane3;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(204);

        // All three cranes are read in Start, each from its own GameObject.
        crane1 = crane1Obj.GetComponent<Crane_forest7>();
        crane2 = crane2Obj.GetComponent<Crane_forest7>();
        crane3 = crane3Obj.GetComponent<Crane_forest7>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        crane1.Talk();
        hoyeonController.Stand();
        yield return startDialogue(0);

        hoyeonController.Idle();
        crane1.Idle();
    }
}
