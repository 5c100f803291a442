using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One door of the heaven1 puzzle that moves Hoyeon to the paired door nextDoor. A click counts
/// only while heaven1Puzzle reports the player on currDoorNo's floor. It starts doorMoveCoroutine,
/// which locks input through GameManager, fades the screen out, moves Hoyeon and records nextDoorNo
/// as the current floor, then fades back in and sets the game active again. The collider starts
/// disabled until enableCollider(true) is called.
/// </summary>
public class heaven1_door : MonoBehaviour
{
    /// <summary>
    /// Seven doors in all; heaven1_lastDoor treats door7 as the floor from which the exit can be
    /// used.
    /// </summary>
    public enum DoorNo
    {
        door1, door2, door3, door4, door5, door6, door7
    }

    //현재 문번호
    public DoorNo currDoorNo;
    //이동할 문번호
    public DoorNo nextDoorNo;
   
    //다음 문 위치
    public Vector2 doorPos;
    //다음 문 오브젝트
    public heaven1_door nextDoor;

    public heaven1Puzzle logic;

    //이동할 호연이 오브젝트
    public GameObject hoyeonObj;
    private Hoyeon hoyeon;

    private GameManager gameManager;
    private EffectManager effectManager;
    private fadeScreenEffect fadeScreen;

    // Start is called before the first frame update
    public void Start()
    {
        loadManagers();
        fadeScreen = effectManager.getFadeScreen();

        enableCollider(false);

        hoyeon = hoyeonObj.GetComponent<Hoyeon>();
    }

    /// <summary>
    /// Timeline: the fade-out starts at 0s, the move happens at 0.5s while the screen is dark, the
    /// fade-in begins at 1.7s and input returns at 2.7s. The destination comes from the fields
    /// nextDoor and nextDoorNo.
    /// </summary>
    public IEnumerator doorMoveCoroutine(DoorNo curr, DoorNo next)
    {
        gameManager.setGameInSystem();
        fadeScreen.fadeOut(1.5f);
        yield return new WaitForSeconds(0.5f);
        hoyeon.movePos(nextDoor.doorPos);
        logic.setFloor(nextDoorNo);
        hoyeon.Idle();
        yield return new WaitForSeconds(1.2f);
        fadeScreen.fadeIn();
        yield return new WaitForSeconds(1f);
        gameManager.setGameActive();
    }

    public virtual void OnMouseDown()
    {
        if (!logic.checkFloor(currDoorNo))
            return;

        StartCoroutine(doorMoveCoroutine(currDoorNo, nextDoorNo));
        effectManager.setMouseCommon();
    }

    public virtual void OnMouseOver()
    {
        if (!logic.checkFloor(currDoorNo))
            return;

        effectManager.setMousePortal();
    }

    public void OnMouseExit()
    {
        if (!logic.checkFloor(currDoorNo))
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
