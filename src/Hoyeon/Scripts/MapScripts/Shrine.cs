using UnityEngine;

/// <summary>
/// Gives the shrine a hover cursor: the portal cursor when the shared activation flag is set, the
/// clickable cursor otherwise, and the common cursor again on exit. The managers are looked up once
/// in Start from the object tagged gameManager.
/// </summary>
public class Shrine : MonoBehaviour
{
    

    private GameManager gameManager;
    private StageManager stageManager;
    private EffectManager effectManager;

    private stageName currStage = stageName.forest2;
    private stageName nextStage = stageName.forest9;
    /// <summary>
    /// Static, so the flag is shared by every Shrine and keeps its value across scene loads.
    /// </summary>
    private static bool _isActivated = false;


    // Start is called before the first frame update
    private void Start()
    {
        loadManagers();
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

    private void loadManagers()
    {
        GameObject managers = GameObject.FindGameObjectWithTag("gameManager");
        gameManager = managers.GetComponent<GameManager>();
        stageManager = managers.GetComponent<StageManager>();
        effectManager = managers.GetComponent<EffectManager>();

    }


}
