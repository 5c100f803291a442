/*
 * Switches the mouse cursor through EffectManager when the pointer enters or leaves this element;
 * the manager is found in Start on the object tagged "gameManager".
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MenuButtonUI : MonoBehaviour, IPointerEnterHandler,  IPointerExitHandler
{
    private EffectManager effectManager;

    void Start()
    {
        loadManagers();
    }

    public void OnPointerEnter(PointerEventData p)
    {
        effectManager.setMouseClickable();
    }

    public void OnPointerExit(PointerEventData p)
    {
        effectManager.setMouseCommon();
    }

    private void loadManagers()
    {
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
    }
}
