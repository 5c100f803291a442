/*
 * Plays a scripted rabbit conversation after the bell. A click that passes the start check runs
 * eventCoroutine, which switches the background music and runs dialogues 0 to 3 with matching
 * player poses. The bell image is shown between the first and second dialogues.
 */
using System.Collections;
using UnityEngine;

public class talkRabbitAfterBellEvent : EventEditor
{ 
    private Rabbit rabbit;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(37);
        rabbit = GetComponent<Rabbit>();
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine()
    {
        effectManager.playBgm(1);
        
        hoyeonController.Smile();
        yield return startDialogue(0);
        // The result condition is set right after dialogue 0, before the bell image, so it does
        // not wait for the later steps.
        setResultCondition();
        yield return new WaitForSeconds(0.2f);
        yield return StartCoroutine(uiManager.showImageUICoroutine("bell"));

        yield return new WaitForSeconds(0.7f);
        hoyeonController.startAstonish();
        yield return startDialogue(1);
        hoyeonController.startAstonish();
        yield return startDialogue(2);
        hoyeonController.endAstonish();
        yield return startDialogue(3);
        // Not awaited: the music change runs alongside the final half-second wait.
        StartCoroutine(effectManager.changeBgmCoroutine(4));
        yield return new WaitForSeconds(0.5f);
    }
}
