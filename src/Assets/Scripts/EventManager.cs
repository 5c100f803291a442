using UnityEngine;

public class EventManager : MonoBehaviour
{
    public eventSheet data;

    public EventData getEvent(int id)
    {
        foreach (EventData i in data.dataArray)
        {
            if (i.id == id)
                return i;
        }

        return null;
    }

    public void initiateEventManager()
    {
    }
}

//이벤트 시트 에셋 (Resources/eventSheet)
public class eventSheet : ScriptableObject
{
    public EventData[] dataArray;
}

[System.Serializable]
public class EventData
{
    public int id;
    public string name;
    public int[] dialogueId;
    public int[] randomDialogueId;
    public ConditionData[] conditions;
    public ConditionData[] results;
}

[System.Serializable]
public class ConditionData
{
    public int triggerId;
    public bool flag;
}
