using UnityEngine;

public class talkIncense : SimpleDialogueEventEditor
{
    // Start is called before the first frame update
    void Start()
    {
        setEventId(216);
    }

    void OnMouseDown()
    {
        if (!checkStartCondition())
        {
            return;
        }
        StartCoroutine(startEvent());
    }
}
