using UnityEngine;

/// <summary>
/// A scene exit that always acts as a portal: hovering shows the portal cursor, and a click asks
/// SceneControlManager to load nextScene at nextStage, both set in the Inspector. Start disables
/// the BoxCollider2D, so no mouse event reaches it until other code calls enableCollider(true).
/// </summary>
public class forest11_line : MonoBehaviour
{
    public stageName nextStage;
    public sceneName nextScene;
    public GameManager gameManager;
    private SceneControlManager sceneManager;
    private EffectManager effectManager;


    // Start is called before the first frame update
    void Start()
    {
        loadManagers();
        enableCollider(false);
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
        sceneManager.changeScene(nextScene, nextStage);
    }

    /// <summary>
    /// Needs a BoxCollider2D on the same object; otherwise GetComponent returns null and setting
    /// enabled throws.
    /// </summary>
    public void enableCollider(bool enable)
    {
        Collider2D myCollider = GetComponent<BoxCollider2D>();
        myCollider.enabled = enable;
    }

    private void loadManagers()
    {
        GameObject managers = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = managers.GetComponent<GameManager>();
        sceneManager = managers.GetComponent<SceneControlManager>();
        effectManager = managers.GetComponent<EffectManager>();

    }
}
