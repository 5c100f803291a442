/*
 * Indexes the event sheet's rows by id for lookup. importEvents, run by initiateEventManager, must
 * come before getEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class EventManager : MonoBehaviour
{
    public eventSheet data;

    private Dictionary<int, EventData> events;

    public EventData getEvent(int id)
    {
        EventData tmp;
        // An unknown id leaves tmp at its default, so getEvent returns null.
        events.TryGetValue(id, out tmp);

        return tmp;
    }

    public void importEvents()
    {
        events = new Dictionary<int, EventData>();
        foreach (EventData i in data.dataArray)
        {
            // If two rows share an id, the later row replaces the earlier one.
            events[i.id] = i;
        }
    }

    public void initiateEventManager()
    {
        importEvents();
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
