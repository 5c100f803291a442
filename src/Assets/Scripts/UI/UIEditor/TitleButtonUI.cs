/*
 * Shows selectImg while the pointer is over this element and hides it when the pointer leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TitleButtonUI : MonoBehaviour, IPointerEnterHandler,  IPointerExitHandler
{
    public GameObject selectImg;

    public void OnPointerEnter(PointerEventData p)
    {
        selectImg.SetActive(true);
    }

    public void OnPointerExit(PointerEventData p)
    {
        selectImg.SetActive(false);
    }
}
