// The host's part: the boot scene, as the game's Unity scene file would hold it (the gameManager object
// with every manager and their inspector fields, the UI, the dialogue box, the screen fader, blank clips
// and cursor textures, an empty stageObject). Art and sound are blank placeholders.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects the game's scripts expect at boot: one manager object holding every
/// manager, a Canvas with each UI panel, a fade screen, a holder for prefabs and an empty
/// stageObject. build must run before prefab(), since prefab() parents under the holder that build
/// creates.
/// </summary>
public static class BootScene
{
    //프리팹 보관용 비활성 오브젝트 (Unity 에셋처럼 씬에서 찾을 수 없음)
    public static GameObject prefabs;

    /// <summary>
    /// Each name becomes a child of imageUI carrying an ItemImage whose itemName is that same name.
    /// </summary>
    public static readonly string[] itemImages = { "baby", "bell", "cloud", "deadFlower", "goldLotus", "key", "peach" };

    public static GameObject build()
    {
        prefabs = new GameObject("prefabs");
        // The holder is inactive, so everything parented under it by prefab() stays inactive in
        // the hierarchy while it remains there.
        prefabs.SetActive(false);

        GameObject gm = new GameObject("GameManager");
        gm.tag = "gameManager";
        // All managers sit on this one object, so one manager can reach another with GetComponent,
        // as DialogueManager does for GameManager.
        GameManager gameManager = gm.AddComponent<GameManager>();
        StageManager stageManager = gm.AddComponent<StageManager>();
        EventManager eventManager = gm.AddComponent<EventManager>();
        DialogueManager dialogueManager = gm.AddComponent<DialogueManager>();
        EffectManager effectManager = gm.AddComponent<EffectManager>();
        TriggerManager triggerManager = gm.AddComponent<TriggerManager>();
        gm.AddComponent<SceneControlManager>();
        UIManager uiManager = gm.AddComponent<UIManager>();
        gm.AddComponent<SaveLoadManager>();
        gm.AddComponent<AudioListener>();

        // The three sheets load by name from Resources. A sheet that cannot be found leaves its
        // field null.
        triggerManager.data = Resources.Load<triggerSheet>("triggerSheet");
        eventManager.data = Resources.Load<eventSheet>("eventSheet");
        dialogueManager.data = Resources.Load<dialogueSheet>("dialogueSheet");
        // Only StageManager gets its references here. DialogueManager, by contrast, looks
        // GameManager up in initiateDialogueManager.
        stageManager.gameManager = gameManager;
        stageManager.uiManager = uiManager;

        effectManager.bgmSource = gm.AddComponent<AudioSource>();
        effectManager.bgmSource.loop = true;
        // These are 24 blank clips named bgm0 to bgm23. EffectManager.playBgm indexes this array,
        // so music indexes must stay within 0 to 23.
        effectManager.bgmClips = new AudioClip[24];
        for (int i = 0; i < effectManager.bgmClips.Length; i++)
            effectManager.bgmClips[i] = new AudioClip { name = "bgm" + i };
        effectManager.moveStageSE = sound(gm, "moveStage");
        effectManager.mouseCommon = new Texture2D { name = "common" };
        effectManager.mousePortal = new Texture2D { name = "portal" };
        effectManager.mouseClickable = new Texture2D { name = "clickable" };
        // The five fade objects are built under the inactive prefab holder, not under the Canvas.
        effectManager.fadeScreen = buildFadeScreen(gm);

        GameObject canvas = child(gm, "Canvas");
        buildUI(canvas, uiManager, gameManager);
        // The box carries DialogueUI and NameUI. DialogueManager.initiateUI reads both from this
        // object and then hides it.
        dialogueManager.dialogueUIObj = buildDialogueBox(canvas);

        GameObject stageObject = new GameObject("stageObject");
        // Left empty here. Scenes.load makes its own stageObject, holding the player and the
        // stages, for each scene it loads.
        stageObject.tag = "stageObject";

        return gm;
    }

    /// <summary>
    /// Adds each panel as a Canvas child, attaches its script, fills the script's fields and
    /// registers the panel with UIManager. Only titleUI and imageUI start active.
    /// </summary>
    static void buildUI(GameObject canvas, UIManager uiManager, GameManager gameManager)
    {
        GameObject title = child(canvas, "titleUI");
        TitleUI titleUI = title.AddComponent<TitleUI>();
        titleUI.uiManager = uiManager;
        // TitleUI's button fields take GameObjects, so titleButton returns the button's object,
        // each with a hidden select child.
        titleUI.initiateButtonObj = titleButton(title, "start");
        titleUI.loadButtonObj = titleButton(title, "load");
        titleUI.creditButtonObj = titleButton(title, "credit");
        titleUI.exitButtonObj = titleButton(title, "exit");
        titleUI.startSE = sound(title, "startSE");
        uiManager.titleUIObj = title;

        GameObject load = child(canvas, "loadUI", false);
        LoadUI loadUI = load.AddComponent<LoadUI>();
        loadUI.uiManager = uiManager;
        // The save and load panels each get two slots, and each slot is a Button with date and
        // time Text children.
        loadUI.loadButton1 = saveButton(load, "loadSlot1");
        loadUI.loadButton2 = saveButton(load, "loadSlot2");
        loadUI.backButton = button(load, "loadBack");
        loadUI.loadSE = sound(load, "loadSE");
        uiManager.loadUIObj = load;

        GameObject credit = child(canvas, "creditUI", false);
        CreditUI creditUI = credit.AddComponent<CreditUI>();
        creditUI.uiManager = uiManager;
        creditUI.backButton = button(credit, "creditBack");
        uiManager.creditUIObj = credit;

        // Built before menuUI because MenuUI.inMenuUI must point at this panel. UIManager.inMenuUI
        // also holds the object, not the InMenuUI component.
        GameObject inMenu = child(canvas, "inMenuUI", false);
        InMenuUI inMenuUI = inMenu.AddComponent<InMenuUI>();
        inMenuUI.gameManager = gameManager;
        inMenuUI.uiManager = uiManager;
        inMenuUI.saveButton = inMenuButton(inMenu, "save");
        inMenuUI.titleButton = inMenuButton(inMenu, "toTitle");
        inMenuUI.resumeButton = inMenuButton(inMenu, "resume");
        inMenuUI.bgmUI = volumeUI(inMenu, "bgm");
        inMenuUI.seUI = volumeUI(inMenu, "se");
        inMenuUI.bgmLeft = button(inMenu, "bgmLeft");
        inMenuUI.bgmRight = button(inMenu, "bgmRight");
        inMenuUI.seLeft = button(inMenu, "seLeft");
        inMenuUI.seRight = button(inMenu, "seRight");
        uiManager.inMenuUI = inMenu;

        GameObject menu = child(canvas, "menuUI", false);
        MenuUI menuUI = menu.AddComponent<MenuUI>();
        menuUI.uiManager = uiManager;
        menuUI.inMenuUI = inMenu;
        menuUI.menuButtonObj = button(menu, "menuButton").gameObject;
        // The menu and back buttons each get their own script on the Button's object, and back
        // starts hidden.
        menuUI.menuButtonObj.AddComponent<MenuButtonUI>();
        menuUI.backButtonObj = button(menu, "back").gameObject;
        menuUI.backButtonObj.AddComponent<BackButtonUI>();
        menuUI.backButtonObj.SetActive(false);
        uiManager.menuUIObj = menu;

        GameObject inMenuSave = child(canvas, "inMenuSaveUI", false);
        InMenuSaveUI inMenuSaveUI = inMenuSave.AddComponent<InMenuSaveUI>();
        inMenuSaveUI.uiManager = uiManager;
        inMenuSaveUI.saveButton1 = saveButton(inMenuSave, "saveSlot1");
        inMenuSaveUI.saveButton2 = saveButton(inMenuSave, "saveSlot2");
        inMenuSaveUI.backButton = button(inMenuSave, "saveBack");
        inMenuSaveUI.saveSE = sound(inMenuSave, "saveSE");
        uiManager.inMenuSaveObj = inMenuSave;

        GameObject image = child(canvas, "imageUI");
        ImageUI imageUI = image.AddComponent<ImageUI>();
        foreach (string item in itemImages)
            child(image, item).AddComponent<ItemImage>().itemName = item;
        // The portrait is an extra image child with a fixed English name and text, next to the
        // seven item images.
        PortraitImage portrait = child(image, "portrait").AddComponent<PortraitImage>();
        portrait.itemName = "portrait";
        portrait.portraitName_eng = "Portrait";
        portrait.portraitText_eng = "A portrait hangs in the gallery.";
        imageUI.portraitName = text(image, "portraitName").gameObject;
        imageUI.portraitText = text(image, "portraitText").gameObject;
        imageUI.portraitName.tag = "UI";
        imageUI.portraitText.tag = "UI";
        uiManager.imageUIObj = image;

        GameObject ending = child(canvas, "endingUI", false);
        EndingUI endingUI = ending.AddComponent<EndingUI>();
        endingUI.endingObj1 = child(ending, "ending1", false);
        endingUI.endingObj2 = child(ending, "ending2", false);
        endingUI.endingObj3 = child(ending, "ending3", false);
        endingUI.maskObj = child(ending, "mask");
        // Only scroll gets a RectTransform, passed through child's components list so it exists
        // from creation. The three endings start hidden and the mask starts visible.
        endingUI.scrollObj = child(ending, "scroll", false, typeof(RectTransform));
        endingUI.scrollObj.AddComponent<EndingScroll>();
        uiManager.endingUIObj = ending;

        GameObject fade = child(canvas, "fadeUI", false);
        // The fade panel is fully transparent black and starts inactive.
        fade.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        fade.AddComponent<fadeUI>();
        uiManager.fadeUIObj = fade;
    }

    /// <summary>
    /// The two sound sources serve DialogueUI.setDialogueSE, which DialogueManager calls with 1 for
    /// one speaker name and 2 for all others.
    /// </summary>
    static GameObject buildDialogueBox(GameObject canvas)
    {
        GameObject box = child(canvas, "dialogueUI");
        DialogueUI dialogueUI = box.AddComponent<DialogueUI>();
        dialogueUI.dialogueText = text(box, "dialogueText");
        dialogueUI.se1 = sound(box, "dialogueSE1");
        dialogueUI.se2 = sound(box, "dialogueSE2");
        NameUI nameUI = box.AddComponent<NameUI>();
        nameUI.nameText = text(box, "nameText");
        return box;
    }

    static fadeScreenEffect buildFadeScreen(GameObject gm)
    {
        fadeScreenEffect fadeScreen = child(gm, "fadeScreen").AddComponent<fadeScreenEffect>();
        fadeScreen.fadeInObj = fadePrefab<fadeIn>("fadeIn", Color.black);
        fadeScreen.fadeOutObj = fadePrefab<fadeOut>("fadeOut", Color.black);
        fadeScreen.fadeOutSlowObj = fadePrefab<fadeOutSlow>("fadeOutSlow", Color.black);
        // The white fades reuse the fadeIn and fadeOut scripts; only the sprite colour differs.
        fadeScreen.fadeInWhiteObj = fadePrefab<fadeIn>("fadeInWhite", Color.white);
        fadeScreen.fadeOutWhiteObj = fadePrefab<fadeOut>("fadeOutWhite", Color.white);
        return fadeScreen;
    }

    static GameObject fadePrefab<T>(string name, Color color) where T : MonoBehaviour, new()
    {
        GameObject obj = prefab(name);
        obj.AddComponent<SpriteRenderer>().color = color;
        obj.AddComponent<T>();
        return obj;
    }

    //프리팹: 보관용 오브젝트 아래에 둠
    public static GameObject prefab(string name)
    {
        GameObject obj = new GameObject(name);
        // Parenting under the inactive holder keeps the object inactive in the hierarchy while it
        // is stored there.
        obj.transform.SetParent(prefabs.transform);
        return obj;
    }

    public static GameObject child(GameObject parent, string name, bool active = true, params Type[] components)
    {
        // Types listed in components are added when the object is created, before it is parented
        // or deactivated. Scenes.load uses this to attach each stage script.
        GameObject obj = new GameObject(name, components);
        obj.transform.SetParent(parent.transform);
        // Active state is set after parenting. A child made with active false stays inactive even
        // under an active parent.
        obj.SetActive(active);
        return obj;
    }

    public static AudioSource sound(GameObject obj, string clip)
    {
        // Each call adds another AudioSource, so one object can hold several, as the dialogue box
        // does with two. The clip is blank and named after the clip argument.
        AudioSource source = obj.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }

    static Button button(GameObject parent, string name)
    {
        return child(parent, name).AddComponent<Button>();
    }

    static Text text(GameObject parent, string name)
    {
        return child(parent, name).AddComponent<Text>();
    }

    static GameObject titleButton(GameObject title, string name)
    {
        Button btn = button(title, name);
        btn.gameObject.AddComponent<TitleButtonUI>().selectImg = child(btn.gameObject, "select", false);
        return btn.gameObject;
    }

    static Button inMenuButton(GameObject inMenu, string name)
    {
        Button btn = button(inMenu, name);
        // Unlike titleButton, this returns the Button itself, since InMenuUI's button fields take
        // Buttons.
        btn.gameObject.AddComponent<InMenuButtonUI>().selectImg = child(btn.gameObject, "select", false);
        return btn;
    }

    static Button saveButton(GameObject parent, string name)
    {
        Button btn = button(parent, name);
        SaveButtonUI slot = btn.gameObject.AddComponent<SaveButtonUI>();
        slot.dateText = text(btn.gameObject, "date");
        slot.timeText = text(btn.gameObject, "time");
        return btn;
    }

    static InMenuVolumeUI volumeUI(GameObject inMenu, string name)
    {
        GameObject obj = child(inMenu, name);
        InMenuVolumeUI volume = obj.AddComponent<InMenuVolumeUI>();
        volume.volumeBars = new GameObject[6];
        for (int i = 0; i < 6; i++)
            volume.volumeBars[i] = child(obj, name + "Bar" + (i + 1));
        return volume;
    }
}
