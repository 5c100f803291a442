/*
 * On a click that passes the start check, starts the song sound from this object's AudioSource and
 * spawns the dragonSong prefab just before the single dialogue opens, so the music plays under the
 * conversation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class talkChunghwaNeedMusic : EventEditor {

    Chungwha chungwha;

    public GameObject dragonSong;
    AudioSource dragonSongSE;


    void Start() {

        setEventId(97);
        chungwha = GetComponent<Chungwha>();

        dragonSongSE = GetComponent<AudioSource>();
    }

    private void OnMouseDown() {

        if (!checkStartCondition())
            return;

        StartCoroutine(startEvent());
    }

    public override IEnumerator eventCoroutine() {

        hoyeonController.Stand();
        chungwha.Talk();
        effectManager.playSE(dragonSongSE);
        Instantiate(dragonSong);
        yield return startDialogue(0);

        // After the dialogue closes, a half-second pause comes before both characters go idle and
        // setResultCondition is called.
        yield return new WaitForSeconds(0.5f);
        hoyeonController.Idle();
        chungwha.ChungwhaIdle();

        setResultCondition();
    }
}
