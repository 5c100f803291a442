/*
 * Passes a mouse click on this button, with its buttonPos, to choiceUI, and toggles the Animator
 * bool "mouseOn" while the mouse is over it.
 */
using UnityEngine;

public class ChoiceButtonUI : MonoBehaviour
{
    public ChoiceUI choiceUI;

    public int buttonPos;

    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// Unity raises these OnMouse callbacks only for objects that have a Collider.
    /// </summary>
    private void OnMouseDown()
    {
        choiceUI.choiceDetect(buttonPos);
    }

    private void OnMouseOver()
    {
        anim.SetBool("mouseOn", true);
    }

    private void OnMouseExit()
    {
        anim.SetBool("mouseOn", false);
    }
}
