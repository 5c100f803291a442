/*
 * Wires the menu button to UIManager and lets the caller point the back button at a pair of stages
 * and toggle its visibility. initiateButtons must fetch both Button components before any listener
 * is added.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class MenuUI : MonoBehaviour
{
    public UIManager uiManager;

    public GameObject inMenuUI;
    public GameObject menuButtonObj;
    public GameObject backButtonObj;

    private Button menuButton;
    private Button backButton;

    public void setBackActive(bool enable)
    {
        backButtonObj.SetActive(enable);
    }

    void setMenuButton()
    {
        menuButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickMenuBtn();
            }
        );
    }

    void setBackButton()
    {
        backButton = backButtonObj.GetComponent<Button>();
    }

    /// <summary>
    /// Clears earlier runtime listeners first, so a click reports only the latest curr and next
    /// stages.
    /// </summary>
    public void setBackButton(stageName curr, stageName next)
    {
        backButton.onClick.RemoveAllListeners();
        backButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickBackBtn(curr, next);
            }
        );
    }

    public void initiateButtons()
    {
        menuButton = menuButtonObj.GetComponent<Button>();
        backButton = backButtonObj.GetComponent<Button>();

        setMenuButton();
        setBackButton();
    }
}
