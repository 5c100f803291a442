using UnityEngine;

/// <summary>
/// Acts as a scene exit that stays dark and ignores clicks until activate() is called. Start caches
/// the Animator and the manager components found on the object tagged gameManager, then disables
/// its own BoxCollider2D, so other code must call enableCollider(true) before any mouse event
/// reaches it. Once activated, hovering shows the portal cursor and a click asks
/// SceneControlManager to load nextScene at nextStage.
/// </summary>
public class Lantern : MonoBehaviour
{
    public stageName nextStage;
    public sceneName nextScene;
    private Animator anim;
    public GameManager gameManager;
    private SceneControlManager sceneManager;
    private EffectManager effectManager;
    /// <summary>
    /// An instance field, so each lantern is activated separately and starts unlit whenever the
    /// component is created.
    /// </summary>
    private bool _isActivated = false;

    // Start is called before the first frame update
    private void Start()
    {
        anim = GetComponent<Animator>();
        loadManagers();
        enableCollider(false);
        if(!_isActivated)
        {
            anim.Play("lantern_off");
        }
    }

    private void Update()
    {
        if (!_isActivated)
        {
            anim.Play("lantern_off");
        }
    }

    public void OnMouseOver()
    {
        if (_isActivated)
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
        sceneManager.changeScene(nextScene, nextStage);
    }

    public void enableCollider(bool enable)
    {
        Collider2D myCollider = GetComponent<BoxCollider2D>();
        myCollider.enabled = enable;
    }

    public void activate()
    {
        _isActivated = true;
        anim.Play("lantern_on");
    }

    private void loadManagers()
    {
        GameObject managers = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = managers.GetComponent<GameManager>();
        sceneManager = managers.GetComponent<SceneControlManager>();
        effectManager = managers.GetComponent<EffectManager>();

    }
}
