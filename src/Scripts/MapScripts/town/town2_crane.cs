using UnityEngine;

/// <summary>
/// A stage exit that always shows the portal cursor on hover and, on click, asks StageManager to
/// switch from currStage to nextStage, both set in the Inspector. Start disables the BoxCollider2D,
/// so the crane ignores the mouse until other code calls enableCollider(true).
/// </summary>
public class town2_crane : MonoBehaviour
{
    public stageName currStage;
    public stageName nextStage;
    private Animator anim;
    private GameManager gameManager;
    private StageManager stageManager;
    private EffectManager effectManager;

    // Start is called before the first frame update
    private void Start()
    {
        anim = GetComponent<Animator>();
        // Its order relative to loadManagers does not matter, since it touches only this object's
        // collider.
        enableCollider(false);
        loadManagers();
    }

    public void OnMouseOver()
    {
        effectManager.setMousePortal();
    }

    public void OnMouseExit()
    {
        effectManager.setMouseCommon();
    }

    private void OnMouseDown()
    {
        stageManager.changeStage(currStage, nextStage);
    }

    public void enableCollider(bool enable)
    {
        Collider2D myCollider = GetComponent<BoxCollider2D>();
        myCollider.enabled = enable;
    }

    private void loadManagers()
    {
        GameObject managers = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = managers.GetComponent<GameManager>();
        stageManager = managers.GetComponent<StageManager>();

        effectManager = managers.GetComponent<EffectManager>();

    }
}
