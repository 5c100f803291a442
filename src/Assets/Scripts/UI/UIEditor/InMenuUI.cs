/*
 * Wires the in-game menu: the save, title and resume buttons each call UIManager and then turn off
 * their own InMenuButtonUI highlight, and the four arrow buttons send volume up or down requests
 * to UIManager. initiateVolumeUI sets the BGM and SE bar displays from the given levels, and
 * initiateButtons must run once to attach every listener.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class InMenuUI : MonoBehaviour
{
    public GameManager gameManager;
    public UIManager uiManager;

    public Button saveButton;
    public Button titleButton;
    public Button resumeButton;

    public InMenuVolumeUI bgmUI;
    public InMenuVolumeUI seUI;

    public Button bgmLeft;
    public Button bgmRight;
    public Button seLeft;
    public Button seRight;

    void setVolumeButton()
    {
        // The right arrow raises and the left arrow lowers, for both BGM and SE.
        bgmRight.onClick.AddListener(
            () =>
            {
                uiManager.onClickBGMUp();
            }
        );

        bgmLeft.onClick.AddListener(
            () =>
            {
                uiManager.onClickBGMDown();
            }
        );

        seRight.onClick.AddListener(
            () =>
            {
                uiManager.onClickSEUp();
            }
        );

        seLeft.onClick.AddListener(
            () =>
            {
                uiManager.onClickSEDown();
            }
        );
    }

    void setSaveButton()
    {
        saveButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickSave();
            }
        );

        // Added after the UIManager listener, so the click is handled there first and the
        // highlight image is switched off afterwards.
        saveButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                onClickSave();
            }
        );
    }

    void setTitleButton()
    {
        titleButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickTitle();
            }
        );

        titleButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                onClickTitle();
            }
        );
    }

    void setResumeButton()
    {
        resumeButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                uiManager.onClickResume();
            }
        );

        resumeButton.onClick.AddListener(
            //UnityAction
            () =>
            {
                onClickResume();
            }
        );
    }

    /// <summary>
    /// Each of these handlers needs an InMenuButtonUI on its button.
    /// </summary>
    void onClickSave()
    {
        saveButton.GetComponent<InMenuButtonUI>().selectImg.SetActive(false);
    }

    void onClickTitle()
    {
        titleButton.GetComponent<InMenuButtonUI>().selectImg.SetActive(false);
    }

    void onClickResume()
    {
        resumeButton.GetComponent<InMenuButtonUI>().selectImg.SetActive(false);
    }

    /// <summary>
    /// Levels are bar counts, expected from 0 to 6 as InMenuVolumeUI requires.
    /// </summary>
    public void initiateVolumeUI(int bgm, int se)
    {
        bgmUI.setVolumeBars(bgm);
        seUI.setVolumeBars(se);
    }

    public void initiateButtons()
    {
        setSaveButton();
        setTitleButton();
        setResumeButton();
        setVolumeButton();
    }
}
