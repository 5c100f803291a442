/*============================================================
 * Dialogue, Name, Portrait--process
 ============================================================*/

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogueUI : UIEditor
{
    private EffectManager effectManager;

    /// <summary>
    /// Sound played for each typed character; it starts as se1 in Start and is switched by
    /// setDialogueSE.
    /// </summary>
    private AudioSource dialogueSE;
    public AudioSource se1;
    public AudioSource se2;

    // dialogue text
    public Text dialogueText;

    // dialogue
    public enum DialogueUIstate { typeStart, typeEnd};
    public DialogueUIstate dialogueUIstate = DialogueUIstate.typeEnd;                        // 말하는 중인지 구분하는 변수

    private string dialogueCurrent = string.Empty;   // 들어온 텍스트
    private float dialogueTerm = 0.08f;             // 글자간 간격

    /// <summary>
    /// Count of characters already appended to dialogueText, shared by the typing coroutine and the
    /// skip so the skip can append only the rest.
    /// </summary>
    private int idx;

    /// <summary>
    /// Write-only; set it before starting showDialogueCoroutine, which reads the text from here.
    /// </summary>
    public string dialogue { set { dialogueCurrent = value; } }

    void Start()
    {
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
        dialogueSE = se1;
    }

    void Update()
    {
        // Key presses only skip while a line is being typed.
        if (dialogueUIstate == DialogueUIstate.typeEnd) return;

        if (Input.anyKeyDown)       // skip dialogue
        {
            StartCoroutine(endTextImmediately());
        }
    }

    // dialogue text 완전히 출력될 때 까지
    public IEnumerator showDialogueCoroutine()
    {
        dialogueUIstate = DialogueUIstate.typeStart;

        dialogueText.text = string.Empty;
        idx = 0;

        while (idx < dialogueCurrent.Length)
        {
            yield return new WaitForSeconds(dialogueTerm);

            // A skip during the wait has already appended the remaining text, so stopping here
            // keeps characters from being written twice.
            if (dialogueUIstate == DialogueUIstate.typeEnd) yield break;

            dialogueText.text += dialogueCurrent[idx];
            // Spaces and line breaks print silently; for "Hi you" the sound plays five times over
            // six 0.08 s steps.
            if (dialogueCurrent[idx] != ' ' && dialogueCurrent[idx] != '\n') effectManager.playUISE(dialogueSE);
            idx++;
        }

        // 출력이 완료될 때 까지 기다림
        yield return new WaitForSeconds(dialogueTerm);

        dialogueUIstate = DialogueUIstate.typeEnd;
    }

    // dialogue text 즉시 종료
    private IEnumerator endTextImmediately()
    {
        dialogueUIstate = DialogueUIstate.typeEnd;
        // Appends the unshown tail; with idx 2 in "Hello" this adds "llo".
        dialogueText.text += dialogueCurrent.Substring(idx);
        effectManager.playUISE(dialogueSE);
        yield return new WaitForSeconds(dialogueTerm);
    }

    public void setDialogueSE(int idx)
    {
        // Any value other than 1 selects se2.
        if(idx == 1) dialogueSE = se1;
        else dialogueSE = se2;
    }
}
