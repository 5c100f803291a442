/*
 * Runs a scripted conversation when its object is clicked and checkStartCondition passes.
 * startEvent drives eventCoroutine, which plays dialogues 0 to 8 in order. Before each dialogue it
 * puts one character in Talk and the other in Stand. Between dialogues 7 and 8 it plays this
 * object's AudioSource and spawns the dragonSong prefab. At the end both characters go idle and
 * setResultCondition is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class needDragon : EventEditor {

    Chungwha chungwha;

    public GameObject dragonSong;
    AudioSource dragonSongSE;

    void Start() {
        setEventId(96);
        chungwha = GetComponent<Chungwha>();

        dragonSongSE = GetComponent<AudioSource>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        chungwha.Stand();
        hoyeonController.Talk();
        yield return startDialogue(0);

        hoyeonController.Stand();
        chungwha.Talk();
        yield return startDialogue(1);

        chungwha.Stand();
        hoyeonController.Talk();
        yield return startDialogue(2);

        hoyeonController.Stand();
        chungwha.Talk();
        yield return startDialogue(3);

        chungwha.Stand();
        hoyeonController.startAstonish();
        yield return startDialogue(4);

        chungwha.Talk();
        yield return startDialogue(5);

        chungwha.Stand();
        hoyeonController.Talk();
        yield return startDialogue(6);

        hoyeonController.Stand();
        chungwha.Talk();
        yield return startDialogue(7);

        // The half-second pause starts after dialogue 7 closes, and the 3.5-second wait gives the
        // song effect time to play before dialogue 8 opens.
        yield return new WaitForSeconds(0.5f);
        effectManager.playSE(dragonSongSE);
        Instantiate(dragonSong);
        yield return new WaitForSeconds(3.5f);

        yield return startDialogue(8);
        chungwha.ChungwhaIdle();
        hoyeonController.Idle();
        setResultCondition();
    }
}
