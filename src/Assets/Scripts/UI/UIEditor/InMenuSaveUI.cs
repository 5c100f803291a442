/*
 * Wires the in-menu save screen's two slot buttons and back button to UIManager, passing slot 1 or
 * 2, and writes each slot's date and time labels through its SaveButtonUI.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class InMenuSaveUI : MonoBehaviour
{
    public UIManager uiManager;

    public Button saveButton1;
    public Button saveButton2;
    public Button backButton;

    public AudioSource saveSE;

    void setSaveButtons()
    {
        saveButton1.onClick.AddListener(
            () =>
            {
                uiManager.onClickSaveBtn(1);
            }
        );
        saveButton2.onClick.AddListener(
            () =>
            {
                uiManager.onClickSaveBtn(2);
            }
        );
    }

    void setBackButton()
    {
        backButton.onClick.AddListener(
            () =>
            {
                uiManager.onClickInSaveBackBtn();
            }
        );
    }

    public void setSaveText(string date1, string time1, string date2, string time2)
    {
        // Each save button needs a SaveButtonUI component holding its labels.
        saveButton1.gameObject.GetComponent<SaveButtonUI>().setSaveText(date1, time1);
        saveButton2.gameObject.GetComponent<SaveButtonUI>().setSaveText(date2, time2);
    }

    public void initiateButtons()
    {
        // Calling this again adds a second set of listeners, so each click would reach UIManager
        // twice.
        setSaveButtons();
        setBackButton();
    }
}
