/*
 * Wires the load screen's two slot buttons and back button to UIManager, passing slot 1 or 2, and
 * writes each slot's date and time labels through its SaveButtonUI.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class LoadUI : MonoBehaviour
{
    public UIManager uiManager;

    public Button loadButton1;
    public Button loadButton2;
    public Button backButton;

    public AudioSource loadSE;

    void setLoadButtons()
    {
        loadButton1.onClick.AddListener(
            () =>
            {
                uiManager.onClickLoadBtn(1);
            }
        );
        loadButton2.onClick.AddListener(
            () =>
            {
                uiManager.onClickLoadBtn(2);
            }
        );
    }

    void setBackButton()
    {
        backButton.onClick.AddListener(
            () =>
            {
                uiManager.onClickInLoadBackBtn();
            }
        );
    }

    public void setSaveText(string date1, string time1, string date2, string time2)
    {
        // Load buttons reuse SaveButtonUI for their labels, so each needs that component.
        loadButton1.gameObject.GetComponent<SaveButtonUI>().setSaveText(date1, time1);
        loadButton2.gameObject.GetComponent<SaveButtonUI>().setSaveText(date2, time2);
    }

    public void initiateButtons()
    {
        // Calling this again adds duplicate listeners, so each click would reach UIManager twice.
        setLoadButtons();
        setBackButton();
    }
}
