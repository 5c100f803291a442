/*
 * Click-started crane talk that wraps the SimpleDialogueEventEditor coroutine. The crane is set to
 * Talk before it and goes idle after it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkCrane3Forest7Over : SimpleDialogueEventEditor
{
    private Crane_forest7 crane;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(206);

        crane = GetComponent<Crane_forest7>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition()) return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        crane.Talk();

        // The dialogue sequence itself comes from the base class coroutine.
        yield return StartCoroutine(base.eventCoroutine());
        crane.Idle();
    }
}
