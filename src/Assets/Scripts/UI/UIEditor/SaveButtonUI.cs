/*
 * Holds a save slot button's date and time labels, which setSaveText overwrites; its pointer enter
 * and exit handlers do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SaveButtonUI : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text dateText;
    public Text timeText;

    public void OnPointerEnter(PointerEventData p)
    {
    }

    public void OnPointerExit(PointerEventData p)
    {
    }

    public void setSaveText(string date, string time)
    {
        dateText.text = date;
        timeText.text = time;
    }
}
