/*
 * Plays a seven-line conversation between the player character and the Cheonchu on this object
 * when it is clicked. Around most lines, the speaker is put into a pose (Talk, Smile or
 * startAstonish) and then returned to Stand. Both characters go back to Idle before the result
 * condition is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class firstTalkCheonchu : EventEditor
{
    Cheonchu cheonchu;

    void Start()
    {
        setEventId(143);

        cheonchu = GetComponent<Cheonchu>();
    }

    /// <summary>
    /// A click does nothing unless checkStartCondition returns true.
    /// </summary>
    void OnMouseDown()
    {
        if (!checkStartCondition())
            return;
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        hoyeonController.Stand();

        cheonchu.Talk();
        yield return startDialogue(0);
        cheonchu.Stand();

        hoyeonController.Talk();
        yield return startDialogue(1);
        hoyeonController.Stand();

        cheonchu.Smile();
        yield return startDialogue(2);
        cheonchu.Stand();

        // Dialogue 3 has no Stand call after it, so the next pose change is the Talk call before
        // dialogue 4.
        hoyeonController.startAstonish();
        yield return startDialogue(3);

        hoyeonController.Talk();
        yield return startDialogue(4);
        hoyeonController.Stand();

        cheonchu.Smile();
        yield return startDialogue(5);
        cheonchu.Stand();

        hoyeonController.startAstonish();
        yield return startDialogue(6);
        hoyeonController.Stand();

        cheonchu.Idle();
        hoyeonController.Idle();

        // The result condition is set only after all seven lines have been shown.
        setResultCondition();
    }

}
