/*
 * Holds a speaker name set through the name property and writes it to nameText in Start and
 * whenever showNameCoroutine runs, which finishes after one frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NameUI : UIEditor
{
    // name text
    public Text nameText;
    private string nameCurrent = string.Empty;

    public string name { set { nameCurrent = value; } }

    void Start()
    {
        nameText.text = nameCurrent;
    }

    public IEnumerator showNameCoroutine()
    {
        nameText.text = nameCurrent;
        yield return null;
    }
}
