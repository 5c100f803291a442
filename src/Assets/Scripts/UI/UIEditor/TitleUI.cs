/*
 * Wires the title screen's start, load, exit and credit buttons to the matching UIManager
 * handlers. initiateButtons first reads each Button component from its assigned object, then
 * attaches one listener per button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TitleUI : MonoBehaviour
{
    public UIManager uiManager;

    public GameObject initiateButtonObj;
    public GameObject loadButtonObj;
    public GameObject exitButtonObj;
    public GameObject creditButtonObj;

    private Button initiateButton;
    private Button loadButton;
    private Button exitButton;
    private Button creditButton;

    public AudioSource startSE;

    void setInitiateButton()
    {
        initiateButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickInitiateBtn();
            }
        );
    }

    void setLoadButton()
    {
        loadButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                // Calls the parameterless onClickLoadBtn, not the slot version that LoadUI uses.
                uiManager.onClickLoadBtn();
            }
        );
    }

    void setExitButton()
    {
        exitButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickExitBtn();
            }
        );
    }

    void setCreditButton()
    {
        creditButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickCreditBtn();
            }
        );
    }

    public void initiateButtons()
    {
        // These must be set before the set methods below, which add listeners to them.
        initiateButton = initiateButtonObj.GetComponent<Button>();
        loadButton = loadButtonObj.GetComponent<Button>();
        exitButton = exitButtonObj.GetComponent<Button>();
        creditButton = creditButtonObj.GetComponent<Button>();

        // Running this more than once would attach duplicate listeners.
        setInitiateButton();
        setLoadButton();
        setExitButton();
        setCreditButton();
    }
}
