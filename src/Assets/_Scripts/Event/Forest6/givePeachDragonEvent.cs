using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class givePeachDragonEvent : EventEditor
{
    private Dragon dragon;

    private void Start()
    {
        setEventId(32);
        dragon = this.GetComponent<Dragon>();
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
        loadFadeScreen();
        yield return StartCoroutine(uiManager.showImageUICoroutine("peach"));
        hoyeonController.startTalk();
        yield return startDialogue(0);
        hoyeonController.endTalk();
        dragon.Talk();
        yield return startDialogue(1);
        fadeScreen.fadeOut(1f);
        // The 1.2 s wait covers the 1 s fade-out plus 0.2 s before fading back in.
        yield return new WaitForSeconds(1.2f);
        fadeScreen.fadeIn();
        yield return new WaitForSeconds(1f);
        yield return startDialogue(2);

        dragon.Idle();
        setResultCondition();
    }
}
