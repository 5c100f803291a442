using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class getPeachEvent : EventEditor
{
    private void Start()
    {
        setEventId(26);
        loadManagers();
        loadFadeScreen();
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
        yield return startDialogue(0);
        fadeScreen.fadeOut(0.8f);
        yield return new WaitForSeconds(0.4f);
        // Called 0.4 s into the 0.8 s fade-out, so the sprite goes away while the fade is still
        // running.
        destroyRenderer();
        yield return new WaitForSeconds(0.5f);
        fadeScreen.fadeIn();
        yield return new WaitForSeconds(0.3f);
        yield return StartCoroutine(uiManager.showImageUICoroutine("peach"));
        setResultCondition();
    }

    public void destroyRenderer()
    {
        Destroy(GetComponent<SpriteRenderer>());
    }
}
