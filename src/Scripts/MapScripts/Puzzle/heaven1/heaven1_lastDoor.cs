using UnityEngine;

/// <summary>
/// Controls the heaven1 exit door, its opening animations and the four ring indicators on it.
/// setRings shows the rings and lights or clears each one. startOpen and Open hide the rings and
/// play an opening animation; only startOpen plays the door sound. Mouse events respond only when
/// isOpen is set and the puzzle reports the door7 floor. A click then asks StageManager to move
/// from currStage to heaven2.
/// </summary>
public class heaven1_lastDoor : MonoBehaviour
{
    private Animator anim;
    public GameObject[] rings;

    
    public stageName currStage;

    public heaven1Puzzle logic;

    private GameManager gameManager;

    private StageManager stageManager;
    private EffectManager effectManager;

    private AudioSource lastDoorSE;

    /// <summary>
    /// Gates all mouse handling below; it is set from outside this class.
    /// </summary>
    public bool isOpen;

    // Start is called before the first frame update
    private void Start()
    {
        anim = GetComponent<Animator>();
        lastDoorSE = GetComponent<AudioSource>();
        loadManagers();
        enableCollider(false);
    }

    public void startOpen()
    {
        setRingsActive(false);
        effectManager.playSE(lastDoorSE);
        anim.Play("lastDoor_inOpen");
    }

    public void Open()
    {
        setRingsActive(false);
        anim.Play("lastDoor_open");
    }

    /// <summary>
    /// Both enable and rings must hold at least four entries, since the loop indexes 0 to 3 without
    /// checking. A lit ring gets the setOn trigger. An unlit ring first has the trigger cleared, so
    /// a pending setOn cannot fire later, and then jumps straight to ring_off.
    /// </summary>
    public void setRings(bool[] enable)
    {
        setRingsActive(true);
        for(int i=0; i<4; i++)
        {
            if(enable[i])
            {
                rings[i].GetComponent<Animator>().SetTrigger("setOn");
            }
            else
            {
                rings[i].GetComponent<Animator>().ResetTrigger("setOn");
                rings[i].GetComponent<Animator>().Play("ring_off");
            }
        }
    }

    private void setRingsActive(bool active)
    {
        for (int i = 0; i < 4; i++)
        {
            rings[i].SetActive(active);
        }

    }


    public virtual void OnMouseDown()
    {
        if (!isOpen)
            return;
        if (!logic.checkFloor(heaven1_door.DoorNo.door7))
            return;

        effectManager.setMouseCommon();
        stageManager.changeStage(currStage,stageName.heaven2);
    }

    public virtual void OnMouseOver()
    {
        if (!isOpen)
            return;

        if (!logic.checkFloor(heaven1_door.DoorNo.door7))
            return;

        effectManager.setMousePortal();
    }

    public void OnMouseExit()
    {
        if (!isOpen)
            return;

        if (!logic.checkFloor(heaven1_door.DoorNo.door7))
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
        stageManager = managers.GetComponent<StageManager>();
        effectManager = managers.GetComponent<EffectManager>();
    }



}
