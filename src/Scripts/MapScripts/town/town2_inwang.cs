using UnityEngine;

/// <summary>
/// A portal that stays in its off animation until activate() is called. Before activation, hovering
/// shows the clickable cursor and clicks are ignored. After activation, hovering shows the portal
/// cursor and a click asks StageManager to switch from currStage to nextStage. The BoxCollider2D
/// starts disabled until enableCollider(true) is called.
/// </summary>
public class town2_inwang : MonoBehaviour
{
    public stageName currStage;
    public stageName nextStage;
    private Animator anim;
    private GameManager gameManager;
    private StageManager stageManager;
    private EffectManager effectManager;
    /// <summary>
    /// Static, so activating one instance activates all of them, and the flag keeps its value
    /// across scene loads. Any instance created after activation skips the off animation in both
    /// Start and Update.
    /// </summary>
    private static bool _isActivated = false;

    // Start is called before the first frame update
    private void Start()
    {
        anim = GetComponent<Animator>();
        loadManagers();
        enableCollider(false);
        if(!_isActivated)
        {
            anim.Play("portal_off");
        }
    }

    

    private void Update()
    {
        if (!_isActivated)
        {
            anim.Play("portal_off");
        }
    }

    public void OnMouseOver()
    {
        if(_isActivated)
            effectManager.setMousePortal();
        else
            effectManager.setMouseClickable();
    }

    public void OnMouseExit()
    {
        effectManager.setMouseCommon();
    }

    private void OnMouseDown()
    {
        if (!_isActivated)
            return;

        stageManager.changeStage(currStage, nextStage);
    }

    public void activate()
    {
        _isActivated = true;
        anim.Play("portal_on");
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
