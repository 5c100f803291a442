/*
 * After checkStartCondition passes, a click holds hoyeonController in Stand while uiManager shows
 * the portrait named by the public portraitName field, then returns it to idle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkPortrait : EventEditor {
	
	void Start () {

        setEventId(229);
    }

    public string portraitName;

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        hoyeonController.Stand();
        yield return StartCoroutine(uiManager.showPortraitCoroutine(portraitName, true));
        hoyeonController.Idle();
    }
}
