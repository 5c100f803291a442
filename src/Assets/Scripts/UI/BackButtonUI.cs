/*
 * Swaps the mouse cursor while the pointer is over this UI element, using the EffectManager on the
 * object tagged "gameManager", which is looked up once in Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BackButtonUI : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    private EffectManager effectManager;

    // Start is called before the first frame update
    void Start()
    {
        loadManagers();
    }

    public void OnPointerEnter(PointerEventData p)
    {
        effectManager.setMousePortal();
    }

    public void OnPointerExit(PointerEventData p)
    {
        // Leaving the button restores the common cursor.
        effectManager.setMouseCommon();
    }

    private void loadManagers()
    {
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
    }
}
