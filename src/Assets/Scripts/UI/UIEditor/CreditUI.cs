/*
 * Connects the credit screen's back button to UIManager, which handles the click; initiateButtons
 * must run once to attach the listener.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class CreditUI : MonoBehaviour
{
    public UIManager uiManager;
    public Button backButton;

    void setBackButton()
    {
        backButton.onClick.AddListener(()=>
        {
            uiManager.onClickInCreditBackBtn();
        });
    }

    public void initiateButtons()
    {
        setBackButton();
    }
}
