/*
 * Controls background music, sound effects, the screen fade and the mouse cursor. Music volume is
 * the user step (0 to 6) divided by 6, times a fade factor moved by a coroutine and a duck factor.
 * Sound effect volume is the step over 6 times its own duck factor. Only one music fade coroutine
 * is tracked, and each play, stop or fade first stops the running one. A sound effect is
 * registered the first time playSE plays it, so later volume changes reach only sources already
 * played.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectManager : MonoBehaviour
{
    //배경음악: 0번은 타이틀 테마
    public AudioSource bgmSource;
    public AudioClip[] bgmClips;
    /// <summary>
    /// This is the index into bgmClips of the track last started or set. playBgmFadeIn() with no
    /// argument plays it.
    /// </summary>
    public int currBgm = 0;

    //효과음
    public AudioSource moveStageSE;
    /// <summary>
    /// Holds the sources playSE has played, without duplicates; updateSEVolume reaches only these.
    /// </summary>
    private List<AudioSource> seList = new List<AudioSource>();

    //볼륨 0 ~ 6 단계
    public int BgmVol { get => bgmVol; }
    public int SEVol { get => seVol; }
    private int bgmVol = 3;
    private int seVol = 3;

    private float bgmFade = 1f;
    private float bgmDuck = 1f;
    private float seDuck = 1f;
    private Coroutine bgmFadeCoroutine;

    public float duckRate = 0.3f;
    public float fadeTime = 1.0f;
    public float fastFadeTime = 0.3f;

    //화면 페이드
    public fadeScreenEffect fadeScreen;

    //마우스 커서
    public Texture2D mouseCommon;
    public Texture2D mousePortal;
    public Texture2D mouseClickable;

    //볼륨
    public void initiateVol(int bgm, int se)
    {
        setBGMVolume(bgm);
        setSEVolume(se);
    }

    public void setBGMVolume(int vol)
    {
        bgmVol = vol;
        updateBgmVolume();
    }

    public void setSEVolume(int vol)
    {
        seVol = vol;
        updateSEVolume();
    }

    private void updateBgmVolume()
    {
        // For example, at step 3 with no fade and a 0.3 duck, the volume is 3 / 6 * 1 * 0.3 =
        // 0.15.
        bgmSource.volume = bgmVol / 6f * bgmFade * bgmDuck;
    }

    private void updateSEVolume()
    {
        foreach (AudioSource se in seList)
        {
            // Only playing sources change. A stopped one gets its volume when playSE next plays
            // it.
            if (se != null && se.isPlaying)
                se.volume = seVol / 6f * seDuck;
        }
    }

    //배경음악
    public void setCurrBgm(int idx)
    {
        currBgm = idx;
    }

    public void playBgm(int idx)
    {
        stopBgmFade();
        currBgm = idx;
        // An idx outside bgmClips throws IndexOutOfRangeException after currBgm has already been
        // set to it.
        bgmSource.clip = bgmClips[idx];
        bgmFade = 1f;
        updateBgmVolume();
        bgmSource.Play();
    }

    public void playBgmFadeIn()
    {
        playBgmFadeIn(currBgm);
    }

    public void playBgmFadeIn(int idx)
    {
        playBgm(idx);
        // playBgm leaves the fade at 1. Dropping it to 0 here makes the track start silent before
        // the coroutine raises it over fadeTime.
        bgmFade = 0f;
        updateBgmVolume();
        bgmFadeCoroutine = StartCoroutine(fadeBgmCoroutine(1f, fadeTime));
    }

    public void stopBgm()
    {
        stopBgmFade();
        bgmSource.Stop();
    }

    public void stopBgmFadeOut()
    {
        stopBgmFade();
        bgmFadeCoroutine = StartCoroutine(fadeBgmCoroutine(0f, fadeTime));
    }

    public void stopBgmFadeOutFast()
    {
        stopBgmFade();
        bgmFadeCoroutine = StartCoroutine(fadeBgmCoroutine(0f, fastFadeTime));
    }

    public IEnumerator changeBgmCoroutine(int idx)
    {
        // The same track already playing is left alone. A stopped source skips the fade-out and
        // the new track simply fades in.
        if (idx == currBgm && bgmSource.isPlaying)
            yield break;

        if (bgmSource.isPlaying)
        {
            stopBgmFadeOut();
            // Yielding the Coroutine waits until the fade-out ends, which also stops the source.
            yield return bgmFadeCoroutine;
        }
        playBgmFadeIn(idx);
    }

    public IEnumerator changeBgmTitleCoroutine(float time)
    {
        stopBgmFade();
        bgmFadeCoroutine = StartCoroutine(fadeBgmCoroutine(0f, time));
        yield return bgmFadeCoroutine;
        playBgmFadeIn(0);
    }

    private void stopBgmFade()
    {
        if (bgmFadeCoroutine != null)
            StopCoroutine(bgmFadeCoroutine);
        bgmFadeCoroutine = null;
    }

    IEnumerator fadeBgmCoroutine(float target, float time)
    {
        float start = bgmFade;
        // The fade is linear from the current value to target, with the first step at one frame's
        // time. For example, going from 1 to 0 over 1 second gives 0.75 at t = 0.25. The exact
        // target is set after the loop, and a target of 0 or less stops the source.
        for (float t = Time.deltaTime; t < time; t += Time.deltaTime)
        {
            bgmFade = start + (target - start) * (t / time);
            updateBgmVolume();
            yield return null;
        }
        bgmFade = target;
        updateBgmVolume();
        if (target <= 0f)
            bgmSource.Stop();
    }

    //메뉴나 이미지가 떠 있는 동안 배경음악 줄이기
    public void duckBgm()
    {
        bgmDuck = duckRate;
        updateBgmVolume();
    }

    public void duckBgmOver()
    {
        bgmDuck = 1f;
        updateBgmVolume();
    }

    public IEnumerator duckBgmCoroutine(float time)
    {
        duckBgm();
        yield return new WaitForSeconds(time);
        duckBgmOver();
    }

    //효과음
    public void playSE(AudioSource se)
    {
        if (!seList.Contains(se))
            seList.Add(se);
        // The volume is set on every play, so the current step and duck apply even to a source
        // played for the first time.
        se.volume = seVol / 6f * seDuck;
        se.Play();
    }

    public void playUISE(AudioSource se)
    {
        playSE(se);
    }

    public void playMoveStageSE()
    {
        playSE(moveStageSE);
    }

    public IEnumerator stopSEFadeOut(AudioSource se)
    {
        // Lowers the volume linearly from its current value over fadeTime, then stops the source.
        // The volume is not restored here, but playSE sets it again on the next play.
        float start = se.volume;
        for (float t = Time.deltaTime; t < fadeTime; t += Time.deltaTime)
        {
            se.volume = start * (1f - t / fadeTime);
            yield return null;
        }
        se.Stop();
    }

    public void duckSE()
    {
        seDuck = duckRate;
        updateSEVolume();
    }

    public void duckSEOver()
    {
        seDuck = 1f;
        updateSEVolume();
    }

    public void muteSE()
    {
        // Mute is a duck of 0, and duckSEOver brings it back to 1.
        seDuck = 0f;
        updateSEVolume();
    }

    //화면 페이드
    public fadeScreenEffect getFadeScreen()
    {
        return fadeScreen;
    }

    //마우스 커서
    public void setMouseCommon()
    {
        Cursor.SetCursor(mouseCommon, Vector2.zero, CursorMode.Auto);
    }

    public void setMousePortal()
    {
        Cursor.SetCursor(mousePortal, Vector2.zero, CursorMode.Auto);
    }

    public void setMouseClickable()
    {
        Cursor.SetCursor(mouseClickable, Vector2.zero, CursorMode.Auto);
    }

    public void initiateEffectManager()
    {
        setMouseCommon();
        playBgm(0);
    }
}
