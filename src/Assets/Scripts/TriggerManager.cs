/*
 * Holds the game's story flags as a list of named booleans built from the triggerSheet asset's
 * rows. Events test and set a flag through ConditionData, matched by id. Saving and loading
 * replace the whole list, and importing rebuilds it with every flag false.
 */
using System.Collections.Generic;
using UnityEngine;

public class TriggerManager : MonoBehaviour
{
    public List<TriggerData> triggers;

    public triggerSheet data;

    //이벤트 요청 받았을때 매니저에게 요청 허락받기

    public bool checkCondition(ConditionData cond)
    {
        // An id with no matching entry makes the lookup return null, and reading .flag then throws
        // NullReferenceException. If the entry's flag is true and cond.flag is true, the result is
        // true.
        return getTriggerData(cond.triggerId).flag == cond.flag;
    }

    public void setCondition(ConditionData cond)
    {
        getTriggerData(cond.triggerId).flag = cond.flag;
    }

    /// <summary>
    /// Linear scan; with duplicate ids the first entry in the list wins.
    /// </summary>
    public TriggerData getTriggerData(int id)
    {
        foreach (TriggerData i in triggers)
        {
            if (i.id == id)
                return i;
        }

        return null;
    }

    public TriggerData getTriggerData(string name)
    {
        foreach (TriggerData i in triggers)
        {
            if(i.name.Equals(name))
            {
                return i;
            }
        }

        return null;
    }

    public List<TriggerData> getTriggerList()
    {
        return triggers;
    }

    /// <summary>
    /// Takes the loaded list by reference, not as a copy, so later setCondition calls change that
    /// same list.
    /// </summary>
    public void setTriggerData(List<TriggerData> triggerData)
    {
        triggers = triggerData;
    }

    public void resetTriggerData()
    {
        importTriggers();
    }

    /// <summary>
    /// Each new TriggerData leaves _flag unset, so it starts as false.
    /// </summary>
    public void importTriggers()
    {
        triggers = new List<TriggerData>();
        foreach (triggerSheetData i in data.dataArray)
        {
            triggers.Add(new TriggerData(i.Id, i.Name));
        }
    }

    public void initiateTriggerManager()
    {
        importTriggers();
    }
}

[System.Serializable]

public class TriggerData
{
    /// <summary>
    /// Id and name are fixed at construction; only flag can change after that.
    /// </summary>
    public int id => _id;
    public string name => _name;
    public bool flag { get => _flag; set => _flag = value; }

    private int _id;

    private string _name;

    private bool _flag;

    public TriggerData(int id, string name)
    {
        this._id = id;
        this._name = name;
    }
}
