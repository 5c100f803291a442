using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A bell in the heaven1 puzzle that responds only while heaven1Puzzle reports the player on the
/// floor it ties to bellNo. A click starts RingCoroutine. It puts GameManager into its game-start
/// event state, reports the ring to the puzzle logic, plays the bell sound and spawns ringObj twice
/// as a child, half a second apart. After one second in total it sets the game active again. The
/// collider starts disabled, so the bell ignores the mouse until enableCollider(true) is called.
/// </summary>
public class heaven1_bell : MonoBehaviour
{
    /// <summary>
    /// The identifier passed to heaven1Puzzle for both the floor check and the ring report.
    /// </summary>
    public int bellNo;

    private Animator anim;

    public GameObject ringObj;

    public heaven1Puzzle logic;

    private GameManager gameManager;
    private EffectManager effectManager;

    private AudioSource bellSE;


    // Start is called before the first frame update
    void Start()
    {
        loadManagers();
        anim = GetComponent<Animator>();

        bellSE = GetComponent<AudioSource>();
        enableCollider(false);
    }


    public bool checkBellRightFloor()
    {
        return logic.checkFloor(bellNo);
    }


    public IEnumerator RingCoroutine()
    {
        gameManager.setGameStartEvent();
        logic.heavenBellRing(bellNo);
        effectManager.playSE(bellSE);
        Instantiate(ringObj, gameObject.transform);
        yield return new WaitForSeconds(0.5f);
        Instantiate(ringObj, gameObject.transform);
        yield return new WaitForSeconds(0.5f);
        gameManager.setGameActive();
    }

    public virtual void OnMouseDown()
    {
        if (!logic.checkFloor(bellNo))
            return;

        StartCoroutine(RingCoroutine());
        effectManager.setMouseCommon();
    }

    public virtual void OnMouseOver()
    {
        if (!logic.checkFloor(bellNo))
            return;

        effectManager.setMouseClickable();
    }

    public void OnMouseExit()
    {
        if (!logic.checkFloor(bellNo))
            return;

        effectManager.setMouseCommon();
    }


    public void enableCollider(bool enable)
    {
        Collider2D myCollider = GetComponent<BoxCollider2D>();
        myCollider.enabled = enable;
    }

    public void loadManagers()
    {
        GameObject managers = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = managers.GetComponent<GameManager>();
        effectManager = managers.GetComponent<EffectManager>();
    }
}
