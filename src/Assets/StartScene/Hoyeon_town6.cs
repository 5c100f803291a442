/*
 * Runs a short interaction when the object is clicked and changes the cursor while it is hovered.
 * During the interaction GameManager is put in its system state for 1.5 seconds and then set
 * active again. Both managers are found on the gameManager-tagged object before the Animator is
 * fetched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Hoyeon_town6 : MonoBehaviour
{
    Animator anim;
    GameManager gameManager;
    EffectManager effectManager;

    void Start()
    {
        loadManagers();
        anim = GetComponent<Animator>();
    }

    public void OnMouseDown()
    {
        StartCoroutine(interactCoroutine());
    }

    /// <summary>
    /// This is virtual, so a subclass can change the hover behaviour.
    /// </summary>
    public virtual void OnMouseOver()
    {
        effectManager.setMouseClickable();
    }
    
	public void OnMouseExit()
    {
        effectManager.setMouseCommon();
    }

    IEnumerator interactCoroutine()
    {
        // The system state is set before the animation starts and is cleared only after the wait,
        // so the game stays in that state for the whole 1.5 seconds.
        gameManager.setGameInSystem();
        anim.Play("hoyeon_town6_interact");
        yield return new WaitForSeconds(1.5f);
        gameManager.setGameActive();
    }

    void loadManagers()
    {
        gameManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<GameManager>();
        effectManager = GameObject.FindGameObjectWithTag("gameManager").GetComponent<EffectManager>();
    }
}
