/*
 * Shows the rows of the dialogue sheet that share an id, one line at a time, through the
 * DialogueUI and NameUI found on the dialogue box. initiateDialogueManager must run before any
 * dialogue coroutine, since it caches those components and GameManager. A run counter lets only
 * the latest run hide the box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DialogueManager : MonoBehaviour
{
    public dialogueSheet data;

    public GameObject dialogueUIObj;

    private GameManager gameManager;

    private DialogueUI dialogueUI;

    private NameUI nameUI;

    private int dialogueNo = 0;

    //대화 스택: 한 줄씩 출력, 새로 누른 키로 다음 줄
    public IEnumerator showDialogueStackCoroutine(int id)
    {
        // Each run takes the next number, and endDialogue hides the box only if no newer run has
        // started. For example, run 1 ending while run 2 still shows keeps the box open.
        int no = ++dialogueNo;
        gameManager.setGameInDialogue();

        foreach (dialogueSheetData line in getDialogueStack(id))
        {
            yield return StartCoroutine(showLineCoroutine(line));
            // One frame passes before polling, so a key that goes down in the frame the line
            // finishes does not also advance to the next line.
            yield return null;
            while (!Input.anyKeyDown)
                yield return null;
        }

        endDialogue(no);
        // Sets the game to the event state when done, whatever the state was before.
        gameManager.setGameInEvent();
    }

    //대화 스택: 한 줄씩 출력, 정해진 시간 뒤 자동으로 다음 줄
    public IEnumerator showDialogueAutoEndCoroutine(int id, float term)
    {
        // Unlike the stack version, this leaves the game state alone and waits term seconds after
        // each line instead of waiting for a key.
        int no = ++dialogueNo;

        foreach (dialogueSheetData line in getDialogueStack(id))
        {
            yield return StartCoroutine(showLineCoroutine(line));
            yield return new WaitForSeconds(term);
        }

        endDialogue(no);
    }

    private IEnumerator showLineCoroutine(dialogueSheetData line)
    {
        setDialogueActive(true);
        dialogueUI.setDialogueSE(line.speaker == "Hoyeon" ? 1 : 2);
        nameUI.name = line.speaker;
        yield return StartCoroutine(nameUI.showNameCoroutine());
        dialogueUI.dialogue = line.text;
        yield return dialogueUI.StartCoroutine(dialogueUI.showDialogueCoroutine());
    }

    private void endDialogue(int no)
    {
        if (no == dialogueNo)
            setDialogueActive(false);
    }

    public List<dialogueSheetData> getDialogueStack(int id)
    {
        List<dialogueSheetData> stack = new List<dialogueSheetData>();
        // Rows keep their sheet order. An id with no rows gives an empty list, so a run shows no
        // line and only its state changes and endDialogue take place.
        foreach (dialogueSheetData i in data.dataArray)
        {
            if (i.id == id)
                stack.Add(i);
        }

        return stack;
    }

    public void setDialogueActive(bool enable)
    {
        dialogueUIObj.SetActive(enable);
    }

    public void initiateUI()
    {
        dialogueUI = dialogueUIObj.GetComponent<DialogueUI>();
        nameUI = dialogueUIObj.GetComponent<NameUI>();
        setDialogueActive(false);
    }

    public void initiateDialogueManager()
    {
        gameManager = GetComponent<GameManager>();
        initiateUI();
    }
}

//대화 시트 에셋 (Resources/dialogueSheet)
public class dialogueSheet : ScriptableObject
{
    public dialogueSheetData[] dataArray;
}

[System.Serializable]
public class dialogueSheetData
{
    public int id;
    public string speaker;
    public string text;
}
