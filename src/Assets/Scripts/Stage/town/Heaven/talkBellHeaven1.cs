using UnityEngine;

public class talkBellHeaven1 : SimpleDialogueEventEditor
{
    private heaven1_bell bell;

    // Start is called before the first frame update
    void Start()
    {
        setEventId(227);
        bell = GetComponent<heaven1_bell>();
    }

    void OnMouseDown()
    {
        if (bell.checkBellRightFloor())
        {
            return;
        }
        StartCoroutine(startEvent());
    }
}
