/*
 * Holds the trigger sheet as an array of rows, each an Id and a Name.
 */
using UnityEngine;

//트리거 시트 에셋 (Resources/triggerSheet)
public class triggerSheet : ScriptableObject
{
    public triggerSheetData[] dataArray;
}

[System.Serializable]
public class triggerSheetData
{
    public int Id;
    public string Name;
}
