using UnityEngine;

/// <summary>
/// A clickable decoration: hovering switches to the clickable cursor, leaving restores the common
/// one, and a click plays the terru_wink animation. EffectManager is looked up in Start from the
/// object tagged gameManager.
/// </summary>
public class terru : MonoBehaviour
{
    private Animator anim;
    private EffectManager effectManager;

    // Start is called before the first frame update
    private void Start()
    {
        anim = GetComponent<Animator>();
        loadManagers();
    }

    public void OnMouseOver()
    {
        effectManager.setMouseClickable();
    }

    public void OnMouseExit()
    {
        effectManager.setMouseCommon();
    }
    private void OnMouseDown()
    {
        anim.Play("terru_wink");

    }


    private void loadManagers()
    {
        GameObject managers = GameObject.FindGameObjectWithTag("gameManager");
        effectManager = managers.GetComponent<EffectManager>();
    }
}
