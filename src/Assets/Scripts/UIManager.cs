/*
 * Drives the screen-level UI flows: title, load and credit windows, the in-game menu with its
 * volume and save windows, image and portrait pop-ups, and the ending sequence. Coroutines chain
 * fades through fadeUIObj's fadeUI with fixed WaitForSeconds delays, switch panels while the
 * screen is faded, and hand game work to GameManager, StageManager, EffectManager and
 * SaveLoadManager, all taken from this same GameObject. initiateUIManager must run before any
 * handler, because it fills the manager and panel fields and the save-slot texts. Pop-ups and the
 * menu put the game in the system state and duck the BGM; resume and pop-up exits unduck it and
 * call setGameActive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    //이 매니저는 위에서 매니지하는 상황이 아닌 모든 UI를 정리해야한다

    private GameManager gameManager;

    public StageManager stageManager;

    private EffectManager effectManager;

    private SaveLoadManager saveLoadManager;


    public GameObject imageUIObj;


    public GameObject menuUIObj;
    public GameObject inMenuUI;
    public GameObject inMenuSaveObj;

    public GameObject titleUIObj;
    public GameObject loadUIObj;
    public GameObject creditUIObj;
    public GameObject endingUIObj;

    private MenuUI menuUI;
    private InMenuUI inMenu;
    private InMenuSaveUI inMenuSave;

    private TitleUI titleUI;
    private ImageUI imageUI;
    private LoadUI loadUI;
    private CreditUI creditUI;
    private EndingUI endingUI;

    public GameObject fadeUIObj;

    private fadeUI fadeUI;

    /// <summary>
    /// Static flag that StageManager clears for the length of a stage transition and sets back
    /// afterwards.
    /// </summary>
    public static bool uiFadeOver = true;

    public IEnumerator showImageUICoroutine(string imageName)
    {
        gameManager.setGameInSystem();
        effectManager.duckBgm();

        imageUI.setImage(imageName);
        imageUI.setTextActive(false);

        // The short wait lets the new image be set before the panel appears, and keys are awaited
        // only after a further 1.5 s.
        yield return new WaitForSeconds(0.1f);
        imageUIObj.SetActive(true);

        yield return new WaitForSeconds(1.5f);
        yield return Utilities.WaitForAnyKeyDown();
        
        imageUIObj.SetActive(false);
        effectManager.duckBgmOver();

        // Exits by calling setGameActive and then setGameInEvent, in that order.
        gameManager.setGameActive();
        gameManager.setGameInEvent();
    }

    public IEnumerator showPortraitCoroutine(string imageName, bool isEng)
    {
        gameManager.setGameInSystem();
        effectManager.duckBgm();

        // Same flow as showImageUICoroutine, except that the portrait text is shown and isEng
        // picks the portrait variant.
        imageUI.setPortraitImage(imageName, isEng);

        yield return new WaitForSeconds(0.1f);
        imageUIObj.SetActive(true);
        imageUI.setTextActive(true);

        yield return new WaitForSeconds(1.5f);
        yield return Utilities.WaitForAnyKeyDown();

        imageUI.setTextActive(false);
        imageUIObj.SetActive(false);
        effectManager.duckBgmOver();

        gameManager.setGameActive();
        gameManager.setGameInEvent();
    }

    //타이틀 UI
    public void onClickInitiateBtn()
    {
        StartCoroutine(onClickInitiateCoroutine());
    }

    public void onClickLoadBtn()
    {
        // The parameterless overload only opens the load window; the int overload below loads a
        // slot.
        loadUIObj.SetActive(true);
    }

    public void onClickExitBtn()
    {
        Application.Quit();
    }

    public void onClickCreditBtn()
    {
        creditUIObj.SetActive(true);
    }

    public IEnumerator onClickInitiateCoroutine()
    {
        effectManager.playUISE(titleUI.startSE);
        fadeUIObj.SetActive(true);

        effectManager.stopBgmFadeOut();
        UIfadeOut();
        // Timeline: 2 s fade-out, hide the title, start the game without awaiting it, 3 s,
        // fade-in, 0.4 s, about 5.4 s in all.
        yield return new WaitForSeconds(2.0f);
        titleUIObj.SetActive(false);

        StartCoroutine(gameManager.startGameCoroutine());

        yield return new WaitForSeconds(3.0f);
        UIfadeIn();
        yield return new WaitForSeconds(0.4f);
        fadeUIObj.SetActive(false);
    }

    public void onClickLoadBtn(int loadNo)
    {
        StartCoroutine(onClickLoadCoroutine(loadNo));
    }

    public void onClickInLoadBackBtn()
    {
        loadUIObj.SetActive(false);
    }

    public IEnumerator onClickLoadCoroutine(int loadNo)
    {
        SaveData data = saveLoadManager.loadData(loadNo);

        // An empty slot returns before any fade or sound, so nothing on screen changes.
        if (data == null)
            yield break;

        fadeUIObj.SetActive(true);
        effectManager.playUISE(loadUI.loadSE);
        effectManager.stopBgmFadeOut();
        UIfadeOut();
        yield return new WaitForSeconds(2.0f);
        titleUIObj.SetActive(false);
        loadUIObj.SetActive(false);

        StartCoroutine(gameManager.loadGameCoroutine(data));

        yield return new WaitForSeconds(2.0f);
        UIfadeIn();
        yield return new WaitForSeconds(0.5f);
        fadeUIObj.SetActive(false);
    }

    public void onClickInCreditBackBtn()
    {
        creditUIObj.SetActive(false);
    }

    //인게임 ui

    //전체
    public void setMenuActive(bool enable)
    {
        menuUIObj.SetActive(enable);
    }

    //메뉴 ui

    public void setBackActive(bool enable)
    {
        menuUI.setBackActive(enable);
    }

    public void setBackButton(stageName curr, stageName next)
    {
        menuUI.setBackButton(curr, next);
    }

    public void onClickMenuBtn()
    {
        gameManager.setGameInSystem();
        effectManager.setMouseCommon();
        effectManager.duckBgm();

        // Passes the current volumes so the bars open at the values in effect.
        inMenu.initiateVolumeUI(effectManager.BgmVol, effectManager.SEVol);
        inMenuUI.SetActive(true);
    }

    public void onClickBackBtn(stageName currStage, stageName nextStage)
    {
        effectManager.setMouseCommon();
        stageManager.changeStage(currStage, nextStage);
    }

    //inMenu

    public void onClickBGMUp()
    {
        // The bar moves first, and its updated volume is then sent to EffectManager; reversing the
        // two lines would send the old value.
        inMenu.bgmUI.volumeBarUp(); 
        effectManager.setBGMVolume(inMenu.bgmUI.volume);
    }

    public void onClickBGMDown()
    {
        inMenu.bgmUI.volumeBarDown(); 
        effectManager.setBGMVolume(inMenu.bgmUI.volume);
    }

    public void onClickSEUp()
    {
        inMenu.seUI.volumeBarUp();
        effectManager.setSEVolume(inMenu.seUI.volume);
    }

    public void onClickSEDown()
    {
        inMenu.seUI.volumeBarDown();
        effectManager.setSEVolume(inMenu.seUI.volume);
    }

    public void onClickSave()
    {
        showSaveWindow();
    }

    public void onClickTitle()
    {
        effectManager.duckBgmOver();
        // Volume settings are saved whenever the menu is left through title or resume.
        saveLoadManager.saveSystemData(effectManager.BgmVol, effectManager.SEVol);
        StartCoroutine(showTitleCoroutine());
    }

    public void onClickResume()
    {
        inMenuUI.SetActive(false);
        effectManager.duckBgmOver();
        saveLoadManager.saveSystemData(effectManager.BgmVol, effectManager.SEVol);
        gameManager.setGameActive();
    }

    private void showSaveWindow()
    {
        inMenuUI.SetActive(false);
        inMenuSaveObj.SetActive(true);
    }

    public IEnumerator showTitleCoroutine()
    {
        fadeUIObj.SetActive(true);
        StartCoroutine(effectManager.changeBgmTitleCoroutine(1.0f));
        UIfadeOut();
        // Timeline: 0.8 s fade-out, swap the menu for the title, 0.3 s, fade-in, 0.7 s, 1.8 s in
        // all, while the BGM change runs alongside.
        yield return new WaitForSeconds(0.8f);

        inMenuUI.SetActive(false);
        titleUIObj.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        UIfadeIn();
        yield return new WaitForSeconds(0.7f);
        fadeUIObj.SetActive(false);
    }

    //inMenuSave

    public void onClickSaveBtn(int saveNum)
    {
        saveLoadManager.saveGame(saveNum);
        effectManager.playUISE(inMenuSave.saveSE);
        // Refreshes the slot texts in both the save and the load windows, so the new save shows at
        // once.
        resetSaveLoadUI();
    }

    public void onClickInSaveBackBtn()
    {
        inMenuSaveObj.SetActive(false);
        inMenuUI.SetActive(true);
    }

    private void resetSaveLoadUI()
    {
        // Only slots 1 and 2 are read; a missing slot shows dashes in place of its date and time.
        SaveData data1 = saveLoadManager.loadData(1);
        SaveData data2 = saveLoadManager.loadData(2);

        string save1Date;
        string save2Date;
        string save1Time;
        string save2Time;

        if (data1 == null)
        {
            save1Date = "----.--.--";
            save1Time = "-- : --";
        }
        else
        {
            save1Date = parseDate(data1.saveDate);
            save1Time = parseTime(data1.saveDate);
        }

        if (data2 == null)
        {
            save2Date = "----.--.--";
            save2Time = "-- : --";
        }
        else
        {
            save2Date = parseDate(data2.saveDate);
            save2Time = parseTime(data2.saveDate);
        }

        inMenuSave.setSaveText(save1Date, save1Time, save2Date, save2Time);
        loadUI.setSaveText(save1Date, save1Time, save2Date, save2Time);
    }

    public void StartEndingUI()
    {
        StartCoroutine(EndingUICoroutine());
    }

    public IEnumerator EndingUICoroutine()
    {
        fadeUIObj.SetActive(true);
        titleUIObj.SetActive(false);
        UIfadeOut();
        // fadeUIObj stays active through the whole sequence; each section fades in, waits, then
        // fades out over 3 s. Without the closing title transition this adds up to 143.5 s, of
        // which 113 s is the scroll.
        yield return new WaitForSeconds(3f);

        endingUIObj.SetActive(true);
        UIfadeIn();
        StartCoroutine(endingUI.showEndingObj(1));
        
        yield return new WaitForSeconds(4f);
        UIfadeOut();
        yield return new WaitForSeconds(3f);

        UIfadeIn();
        StartCoroutine(endingUI.showEndingObj(2));
        yield return new WaitForSeconds(4f);
        UIfadeOut();
        yield return new WaitForSeconds(3f);

        UIfadeIn();
        yield return new WaitForSeconds(0.5f);

        StartCoroutine(endingUI.showScroll());
        yield return new WaitForSeconds(113f);
        effectManager.duckSEOver();
        UIfadeOut();
        yield return new WaitForSeconds(3f);

        UIfadeIn();
        StartCoroutine(endingUI.showEndingObj(3));
        yield return new WaitForSeconds(7f);

        UIfadeOut();
        yield return new WaitForSeconds(3f);
        endingUIObj.SetActive(false);

        // Awaited, so the coroutine ends only once the title screen has faded in and the fade
        // object is hidden.
        yield return StartCoroutine(showTitleCoroutine());
    }

    public void UIfadeOut()
    {
        this.fadeUI.fadeOut();
    }

    public void UIfadeIn()
    {
        this.fadeUI.fadeIn();
    }

    public string parseDate(System.DateTime dateTime)
    {
        // No zero padding: month 3 and day 5 give "3" and "5", not "03" and "05".
        return dateTime.Year.ToString() + "." + dateTime.Month.ToString() + "." + dateTime.Day.ToString();
    }

    public string parseTime(System.DateTime dateTime)
    {
        string minute = dateTime.Minute.ToString();
        // Only minutes are padded: 9 hours and 5 minutes give "9 : 05".
        if (dateTime.Minute < 10)
        {
            minute = "0" + minute;
        }
        return dateTime.Hour.ToString() + " : " + minute;
    }

    public void initiateUIManager()
    {
        // Must run before the fields below are used; it also overwrites the public stageManager
        // with the StageManager on this GameObject.
        loadManagers();

        imageUIObj.SetActive(false);

        fadeUI = fadeUIObj.GetComponent<fadeUI>();

        imageUI = imageUIObj.GetComponent<ImageUI>();
        titleUI = titleUIObj.GetComponent<TitleUI>();
        loadUI = loadUIObj.GetComponent<LoadUI>();
        creditUI = creditUIObj.GetComponent<CreditUI>();
        endingUI = endingUIObj.GetComponent<EndingUI>();

        menuUI = menuUIObj.GetComponent<MenuUI>();
        inMenu = inMenuUI.GetComponent<InMenuUI>();
        inMenuSave = inMenuSaveObj.GetComponent<InMenuSaveUI>();
        
        titleUI.initiateButtons();
        loadUI.initiateButtons();
        creditUI.initiateButtons();

        menuUI.initiateButtons();
        inMenu.initiateButtons();
        inMenuSave.initiateButtons();

        imageUI.initiateImageUI();
        // Fills the save and load slot texts once at start; after that, only saving refreshes
        // them.
        resetSaveLoadUI();
    }

    private void loadManagers()
    {
        this.gameManager = GetComponent<GameManager>();

        this.stageManager = GetComponent<StageManager>();

        this.effectManager = GetComponent<EffectManager>();

        this.saveLoadManager = GetComponent<SaveLoadManager>();
    }
}
