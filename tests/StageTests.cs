/*
 * Tests stage movement: plain portals, portals that a stage blocks until its triggers are set, map
 * objects and the back button, scene changes, and saves reloaded through the title menu. Each test
 * builds what it needs in the Play.startAt callback with the given triggers set, then clicks and
 * runs time. It asserts on the current stage or scene, the game state, the cursor name and the BGM
 * number. through turns one portal click into the stage where play ends, so a refused move shows
 * up as the starting stage.
 */
using UnityEngine;
using Xunit;

public class StageTests
{
    // a portal of a stage as the scene holds it: its collider and its move script
    static T portal<T>(stageName stage, string name, stageName next) where T : moveStage, new()
    {
        // A portal gets a collider so it can be clicked, and a move script that knows its own
        // stage and where it leads.
        GameObject obj = Play.place(stage, name, "Untagged");
        obj.AddComponent<BoxCollider2D>();
        T move = obj.AddComponent<T>();
        move.currStage = stage;
        move.nextStage = next;
        return move;
    }

    // a thing of a stage that a stage script names: its animator, sprite and collider
    static T thing<T>(stageName stage, string name) where T : MonoBehaviour, new()
    {
        // Adds the animator, sprite and collider that stage scripts and tests read, then the
        // script T, which is returned.
        GameObject obj = Play.place(stage, name, "Untagged");
        obj.AddComponent<Animator>();
        obj.AddComponent<SpriteRenderer>();
        obj.AddComponent<BoxCollider2D>();
        return obj.AddComponent<T>();
    }

    /// <summary>
    /// Gives forest1's stage script its firstEnterForest event object; it serves as a build
    /// callback both at start and after a scene load.
    /// </summary>
    static void forest1() =>
        Play.stage<stage4_forest1>(stageName.forest1).firstEnterForest = Play.eventObject<firstEnterForestEvent>(stageName.forest1, "firstEnterForest").gameObject;

    // starts at the stage with these triggers, clicks its portal and tells where play goes on
    static stageName through<T>(sceneName scene, stageName from, stageName next, System.Action build, params string[] triggers) where T : moveStage, new()
    {
        // The portal is always named portal and is added after the test's own build.
        Play.startAt(scene, from, () => { build(); portal<T>(from, "portal", next); }, triggers);
        Play.click("portal");
        PlayerLoop.run(5f);
        Play.noErrors();
        // Even a refused move must end with play active.
        Assert.Equal("active", Play.state());
        // Returns the from stage when the portal refused and the next stage when it moved.
        return Play.get<StageManager>().getCurrStageName();
    }

    [Fact]
    public void portalMovesToTheNextStage()
    {
        // forest6 starts with BGM 7.
        Play.startAt(sceneName.forest, stageName.forest6, () => portal<moveStage>(stageName.forest6, "toForest7", stageName.forest7), "opening");
        Assert.Equal("active", Play.state());
        Assert.Equal(7, Play.get<EffectManager>().currBgm);
        // Hovering a portal shows the portal cursor. The click resets it to common, plays the move
        // sound and puts the game in inSystem.
        PlayerLoop.hover(Play.find("toForest7"));
        Assert.Equal("portal", Cursor.current.name);
        Play.click("toForest7");
        Assert.Equal("common", Cursor.current.name);
        Assert.True(Play.get<EffectManager>().moveStageSE.isPlaying);
        Assert.Equal("inSystem", Play.state());
        // At 1.2 seconds a fade UI shows. Six seconds later forest7 is current, forest6's object
        // and the fade are gone, BGM 6 plays and play is active.
        PlayerLoop.run(1.2f);
        Assert.NotNull(Play.find("fadeUI"));
        PlayerLoop.run(6f);
        Assert.Equal(stageName.forest7, Play.get<StageManager>().getCurrStageName());
        Assert.Null(Play.find("forest6"));
        Assert.Null(Play.find("fadeUI"));
        Assert.Equal(6, Play.get<EffectManager>().currBgm);
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    // forest2's portal with its block event on it, and the shrine
    static void forest2()
    {
        // The portal is tagged event and carries forest2_blockEvent alongside moveStageForest2.
        portal<moveStageForest2>(stageName.forest2, "toForest4", stageName.forest4).gameObject.tag = "event";
        Play.find("toForest4").AddComponent<forest2_blockEvent>().hoyeon = Play.player();
        // The shrine is an event object with a shrineSE source.
        BootScene.sound(Play.eventObject<firstTryShrineEvent>(stageName.forest2, "shrine").gameObject, "shrineSE");
    }

    // back to the title from the menu, then the saved game of this slot
    static void reload(int slot)
    {
        // Goes from the menu to the title and loads the slot, waiting 2 and then 10 seconds for
        // those steps.
        Play.click("menuButton");
        Play.click("toTitle");
        PlayerLoop.run(2f);
        Play.click("load");
        Play.click("loadSlot" + slot);
        PlayerLoop.run(10f);
    }

    [Fact]
    public void blockedPortalRefusesUntilTheShrineLiftsTheBlock()
    {
        Play.startAt(sceneName.forest, stageName.forest2, forest2, "opening", "firstEnterForest");
        // Before firstTryShrine, the portal click plays no move sound and opens a dialogue, and
        // afterwards play is still in forest2.
        Play.click("toForest4");
        Assert.False(Play.get<EffectManager>().moveStageSE.isPlaying);
        PlayerLoop.run(1f);
        Assert.Equal("inDialogue", Play.state());
        Play.talkThrough();
        Assert.Equal(stageName.forest2, Play.get<StageManager>().getCurrStageName());

        // Talking to the shrine sets firstTryShrine, and after that the portal reaches forest4.
        Play.click("shrine");
        Play.talkThrough();
        Assert.True(Play.trigger("firstTryShrine"));
        Play.click("toForest4");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.forest4, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void stagesBlockTheirPortalsUntilTheTriggersThatOpenThem()
    {
        // Each stage is run twice through its blocking portal: once without the trigger that opens
        // it, when play stays put, and once with it, when play moves.
        System.Action pond3 = () => Play.stage<stage3_pond3>(stageName.pond3).lantern = thing<Lantern>(stageName.pond3, "lantern");
        // With lanternActivate alone pond3 stays shut; adding firstEnterForest lets the portal
        // reach pond2.
        Assert.Equal(stageName.pond3, through<moveStagePond3>(sceneName.pond, stageName.pond3, stageName.pond2, pond3, "opening", "lanternActivate"));
        Assert.Equal(stageName.pond2, through<moveStagePond3>(sceneName.pond, stageName.pond3, stageName.pond2, pond3, "opening", "lanternActivate", "firstEnterForest"));

        System.Action forest10 = () =>
        {
            Tiger tiger = thing<Tiger>(stageName.forest10, "tiger");
            // The tiger object is its own tail here.
            tiger.tail = tiger.gameObject;
            Play.stage<stage24_forest10>(stageName.forest10).tiger = tiger;
            Play.stage<stage24_forest11>(stageName.forest11).lineObj = Play.place(stageName.forest11, "line", "Untagged");
        };
        // forest10 opens only once tigerQuizCorrect is set.
        Assert.Equal(stageName.forest10, through<moveStageForest10>(sceneName.forest, stageName.forest10, stageName.forest11, forest10, "opening", "firstEnterForest10"));
        Assert.Equal(stageName.forest11, through<moveStageForest10>(sceneName.forest, stageName.forest10, stageName.forest11, forest10, "opening", "firstEnterForest10", "tigerQuizCorrect"));

        System.Action darkness2 = () => Play.stage<stage28_dark2>(stageName.darkness2).darkObj = Play.place(stageName.darkness2, "dark", "Untagged");
        // darkness2 opens only with lightOn.
        Assert.Equal(stageName.darkness2, through<moveStageDark2>(sceneName.darkness, stageName.darkness2, stageName.darkness3, darkness2, "opening"));
        Assert.Equal(stageName.darkness3, through<moveStageDark2>(sceneName.darkness, stageName.darkness2, stageName.darkness3, darkness2, "opening", "lightOn"));

        System.Action darkness5 = () =>
        {
            LKD lkd = thing<LKD>(stageName.darkness5, "LKD");
            lkd.LKD_block = lkd.GetComponent<BoxCollider2D>();
            Play.stage<stage30_dark5>(stageName.darkness5).lkd = lkd;
        };
        // After LKDclose2 darkness5 stays shut, and with LKDopen it leads to darkness6.
        Assert.Equal(stageName.darkness5, through<moveStageDark5>(sceneName.darkness, stageName.darkness5, stageName.darkness6, darkness5, "opening", "secondTalkLKD", "LKDclose2"));
        Assert.Equal(stageName.darkness6, through<moveStageDark5>(sceneName.darkness, stageName.darkness5, stageName.darkness6, darkness5, "opening", "secondTalkLKD", "LKDopen"));
    }

    // a draw that gives what the test says
    class Draw : System.Random
    {
        /// <summary>
        /// The value every draw returns; it starts at 0.
        /// </summary>
        public int next;
        /// <summary>
        /// Ignores min and max, so the set value is returned even if it is out of that range.
        /// </summary>
        public override int Next(int min, int max) => next;
    }

    [Fact]
    public void darknessPortalChoosesDarkness7AfterTheKingUntilDeathThenOneTimeInTen()
    {
        Play.startAt(sceneName.darkness, stageName.darkness8, () =>
        {
            // Both back portals lead to darkness8, so each probe starts from there.
            portal<moveStageDark8>(stageName.darkness8, "toDarkness6", stageName.darkness6);
            portal<moveStage>(stageName.darkness6, "back6", stageName.darkness8);
            portal<moveStage>(stageName.darkness7, "back7", stageName.darkness8);
        }, "opening");
        Draw draw = new Draw();
        // Swaps Unity's random source for the Draw, so the test decides each roll.
        UnityEngine.Random.generator = draw;
        // Clicks the darkness8 portal, notes the stage it reached, then returns through the named
        // portal.
        stageName next(string back)
        {
            Play.click("toDarkness6");
            PlayerLoop.run(5f);
            stageName stage = Play.get<StageManager>().getCurrStageName();
            Play.click(back);
            PlayerLoop.run(5f);
            return stage;
        }
        // Before firstTalkKing the portal goes to darkness6 even with a draw of 0; after it, the
        // portal goes to darkness7.
        Assert.Equal(stageName.darkness6, next("back6"));
        Play.get<TriggerManager>().getTriggerData("firstTalkKing").flag = true;
        Assert.Equal(stageName.darkness7, next("back7"));
        // After firstTalkDeath the draw decides: 1 gives darkness6 and 0 gives darkness7.
        Play.get<TriggerManager>().getTriggerData("firstTalkDeath").flag = true;
        draw.next = 1;
        Assert.Equal(stageName.darkness6, next("back6"));
        draw.next = 0;
        Assert.Equal(stageName.darkness7, next("back7"));
        Play.noErrors();
    }

    [Fact]
    public void mapPortalsMoveOnceTheStageEnablesTheirColliders()
    {
        Play.startAt(sceneName.forest, stageName.forest9, () =>
        {
            forest9_bottle bottle = thing<forest9_bottle>(stageName.forest9, "bottle");
            bottle.currStage = stageName.forest9;
            bottle.nextStage = stageName.forest8;
        }, "opening");
        // forest9's bottle collider is enabled at start, and clicking the bottle reaches forest8.
        Assert.True(Play.find("bottle").GetComponent<BoxCollider2D>().enabled);
        Play.click("bottle");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.forest8, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());

        Play.startAt(sceneName.town, stageName.town2_1, () =>
        {
            town2_house house = thing<town2_house>(stageName.town2_1, "house");
            house.currStage = stageName.town2_1;
            house.nextStage = stageName.town4;
        }, "opening");
        // The town house leads to town4, which plays BGM 9.
        Play.click("house");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.town4, Play.get<StageManager>().getCurrStageName());
        Assert.Equal(9, Play.get<EffectManager>().currBgm);
        Play.noErrors();
    }

    [Fact]
    public void backButtonReturnsToTheStageTheTownStageSet()
    {
        Play.startAt(sceneName.town, stageName.town2_1, () =>
        {
            town2_crane crane = thing<town2_crane>(stageName.town2_1, "crane");
            crane.currStage = stageName.town2_1;
            crane.nextStage = stageName.town3;
        }, "opening");
        // town2_1 has no back button. After the crane move to town3, one appears, shows the portal
        // cursor on hover and returns play to town2_1, where it is gone again.
        Assert.Null(Play.find("back"));
        Play.click("crane");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.town3, Play.get<StageManager>().getCurrStageName());
        PlayerLoop.hover(Play.find("back"));
        Assert.Equal("portal", Cursor.current.name);
        Play.click("back");
        Assert.Equal("common", Cursor.current.name);
        PlayerLoop.run(5f);
        Assert.Equal(stageName.town2_1, Play.get<StageManager>().getCurrStageName());
        Assert.Null(Play.find("back"));
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void moveSceneLoadsTheNextSceneAtItsStageAndKeepsTheManagers()
    {
        Play.startAt(sceneName.forest, stageName.forest2town, () =>
        {
            moveScene move = thing<moveScene>(stageName.forest2town, "toTown");
            move.nextScene = sceneName.town;
            move.nextStage = stageName.town1;
        }, "opening");
        // Kept so the test can check that the same game manager object survives the scene change.
        GameObject gm = Play.gm;
        // Clears any load callback left by another test, so no build runs when the town loads.
        Scenes.onLoaded = null;
        Play.click("toTown");
        Assert.Equal("inSystem", Play.state());
        PlayerLoop.run(8f);
        Assert.Equal(sceneName.town, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal(stageName.town1, Play.get<StageManager>().getCurrStageName());
        // After the load there is the same game manager, one stage object and no forest2town,
        // along with a menu and back button, BGM 21 playing and active play.
        Assert.Same(gm, GameObject.FindGameObjectWithTag("gameManager"));
        Assert.Single(GameObject.FindGameObjectsWithTag("stageObject"));
        Assert.Null(Play.find("forest2town"));
        Assert.NotNull(Play.find("menuButton"));
        Assert.NotNull(Play.find("back"));
        Assert.Equal(21, Play.get<EffectManager>().currBgm);
        Assert.True(Play.get<EffectManager>().bgmSource.isPlaying);
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void aSceneChangeAskedDuringADialogueIsRefused()
    {
        Play.startAt(sceneName.forest, stageName.forest2town, null, "opening");
        GameManager game = Play.get<GameManager>();
        // Puts the game in event and then dialogue state before the change is asked for.
        game.setGameInEvent();
        game.setGameInDialogue();
        Play.get<SceneControlManager>().changeScene(sceneName.town, stageName.town1);
        PlayerLoop.run(8f);
        // Eight seconds later the scene, stage and inDialogue state are all unchanged.
        Assert.Equal(sceneName.forest, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal(stageName.forest2town, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("inDialogue", Play.state());
        Play.noErrors();
    }

    // pond3's lantern and the lotus that lights it
    static Lantern lanternAndLotus()
    {
        Lantern lantern = thing<Lantern>(stageName.pond3, "lantern");
        Play.stage<stage3_pond3>(stageName.pond3).lantern = lantern;
        // The lotus is an event object whose lanternActivationEvent lights this lantern.
        Play.eventObject<lanternActivationEvent>(stageName.pond3, "lotus").lantern = lantern;
        return lantern;
    }

    [Fact]
    public void lanternAndLineChangeSceneOnlyOnceTheyAreOn()
    {
        Play.startAt(sceneName.pond, stageName.pond3, () =>
        {
            Lantern lantern = lanternAndLotus();
            lantern.nextScene = sceneName.forest;
            lantern.nextStage = stageName.forest1;
        }, "opening", "getDeadFlower");
        // Before the lotus the lantern is off, and clicking it keeps play in pond.
        Play.click("lantern");
        PlayerLoop.run(8f);
        Assert.Equal(sceneName.pond, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal("lantern_off", Play.find("lantern").GetComponent<Animator>().state);
        Play.click("lotus");
        Play.talkThrough();
        Assert.Equal("lantern_on", Play.find("lantern").GetComponent<Animator>().state);
        // Even once lit, the lantern leaves pond3 blocked until firstEnterForest is set.
        Assert.True(blockMoveStage.pond3_block);
        // Builds forest1 once the forest scene loads, so its firstEnterForest event is there to
        // run.
        Scenes.onLoaded = s => forest1();
        Play.click("lantern");
        PlayerLoop.run(8f);
        Assert.Equal(stageName.forest1, Play.get<StageManager>().getCurrStageName());
        Play.talkThrough();
        Assert.True(Play.trigger("firstEnterForest"));
        Assert.False(blockMoveStage.pond3_block);
        Play.noErrors();

        System.Action forest11 = () =>
        {
            forest11_line line = thing<forest11_line>(stageName.forest11, "line");
            line.nextScene = sceneName.darkness;
            line.nextStage = stageName.darkness1;
            Play.stage<stage24_forest11>(stageName.forest11).lineObj = line.gameObject;
        };
        // Without cheonchuActivate and firstEnterDark, forest11 has no line object.
        Play.startAt(sceneName.forest, stageName.forest11, forest11, "opening");
        Assert.Null(Play.find("line"));
        // With both triggers set the line exists and leads to darkness1.
        Play.startAt(sceneName.forest, stageName.forest11, forest11, "opening", "cheonchuActivate", "firstEnterDark");
        // Clears the forest1 callback set above before this load.
        Scenes.onLoaded = null;
        Play.click("line");
        PlayerLoop.run(8f);
        Assert.Equal(sceneName.darkness, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal(stageName.darkness1, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void forest3PutsTheDuckAndThePlayerOnTheRightBankAfterTheCrossing()
    {
        Duck duck = null;
        Play.startAt(sceneName.forest, stageName.forest3, () =>
        {
            stage6_forest3 forest3 = Play.stage<stage6_forest3>(stageName.forest3);
            duck = thing<Duck>(stageName.forest3, "duck");
            duck.shadow = Play.place(stageName.forest3, "shadow", "Untagged");
            duck.shadow.AddComponent<SpriteRenderer>();
            forest3.duckObj = duck.gameObject;
            forest3.monkeyObj = thing<Monkey>(stageName.forest3, "monkey").gameObject;
            forest3.peachGroundObj = Play.place(stageName.forest3, "peachGround", "Untagged");
            forest3.hoyeonObj = Play.player();
            portal<moveStageForest3L>(stageName.forest3, "toForest2", stageName.forest2);
            portal<moveStageForest3R>(stageName.forest3, "toForest4", stageName.forest4);
        }, "opening", "forest3Right");
        // With forest3Right set at start, the duck and its shadow are flipped, the player is at
        // (160, -47.8) and BGM 22 plays.
        Assert.True(duck.GetComponent<SpriteRenderer>().flipX);
        Assert.True(duck.shadow.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal(new Vector3(160f, -47.8f, 0f), Play.player().transform.position);
        Assert.Equal(22, Play.get<EffectManager>().currBgm);
        // From the right bank the left portal keeps play in forest3, while the right one reaches
        // forest4.
        Play.click("toForest2");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.forest3, Play.get<StageManager>().getCurrStageName());
        Play.click("toForest4");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.forest4, Play.get<StageManager>().getCurrStageName());
        Play.noErrors();
    }

    static void darkness4()
    {
        stage29_dark4 dark4 = Play.stage<stage29_dark4>(stageName.darkness4);
        DoubleBudah off = thing<DoubleBudah>(stageName.darkness4, "budahOff");
        // budahOff's own animator serves as flowerAnim.
        off.flowerAnim = off.GetComponent<Animator>();
        dark4.budahOff = off.gameObject;
        dark4.budahOn = thing<DoubleBudah>(stageName.darkness4, "budahOn").gameObject;
        // The right Buddha is a child of budahOn with its talk event, and it alone goes into
        // budahObj.
        GameObject right = BootScene.child(dark4.budahOn, "rightBudah");
        right.AddComponent<BoxCollider2D>();
        right.AddComponent<talkRightBudah>().hoyeon = Play.player();
        dark4.budahObj = new[] { right };
    }

    [Fact]
    public void stagesStartFromTheTriggers()
    {
        // Lotus 1 and 3 give budahFlower 2 and flower2_on, with no budahOn and BGM 17.
        Play.startAt(sceneName.darkness, stageName.darkness4, darkness4, "opening", "getLotus1", "getLotus3");
        Assert.Equal(2, Play.find("budahOff").GetComponent<DoubleBudah>().budahFlower);
        Assert.Equal("flower2_on", Play.find("budahOff").GetComponent<Animator>().state);
        Assert.Null(Play.find("budahOn"));
        Assert.Equal(17, Play.get<EffectManager>().currBgm);

        // With openHeaven, budahOff is gone and BGM 3 plays, and the right Buddha's talk leaves
        // budahOn in doubleBudah_stand.
        Play.startAt(sceneName.darkness, stageName.darkness4, darkness4, "opening", "openHeaven");
        Assert.Null(Play.find("budahOff"));
        Assert.Equal(3, Play.get<EffectManager>().currBgm);
        Play.click("rightBudah");
        PlayerLoop.run(1f);
        Assert.Equal("inDialogue", Play.state());
        Play.talkThrough();
        Assert.Equal("doubleBudah_stand", Play.find("budahOn").GetComponent<Animator>().state);

        // With firstEnterForest already set, forest1 opens with no dialogue, in active play, with
        // BGM 4.
        Play.startAt(sceneName.forest, stageName.forest1, forest1, "opening", "firstEnterForest");
        Assert.Null(Play.find("dialogueUI"));
        Assert.Equal("active", Play.state());
        Assert.Equal(4, Play.get<EffectManager>().currBgm);
        Play.noErrors();
    }

    [Fact]
    public void cursorShowsThePortalTheClickableAndTheCommon()
    {
        Play.startAt(sceneName.darkness, stageName.darkness2, () =>
        {
            Play.stage<stage28_dark2>(stageName.darkness2).darkObj = Play.place(stageName.darkness2, "dark", "Untagged");
            portal<moveStage>(stageName.darkness2, "toDarkness1", stageName.darkness1);
            portal<moveStageDark2>(stageName.darkness2, "toDarkness3", stageName.darkness3);
            Play.eventObject<treeDarkness2>(stageName.darkness2, "tree");
        }, "opening");
        // A portal shows the portal cursor, an event object shows clickable and nothing shows
        // common; clicking resets the cursor to common.
        PlayerLoop.hover(Play.find("toDarkness1"));
        Assert.Equal("portal", Cursor.current.name);
        PlayerLoop.hover(Play.find("tree"));
        Assert.Equal("clickable", Cursor.current.name);
        PlayerLoop.hover(null);
        Assert.Equal("common", Cursor.current.name);
        PlayerLoop.hover(Play.find("tree"));
        Play.click("tree");
        Assert.Equal("common", Cursor.current.name);
        Play.talkThrough();
        // toDarkness3 is a moveStageDark2 with no lightOn set, and hovering it shows the common
        // cursor.
        PlayerLoop.hover(Play.find("toDarkness3"));
        Assert.Equal("common", Cursor.current.name);
        Play.noErrors();
    }

    [Fact]
    public void loadingASaveSetsThePassagesFromItsTriggers()
    {
        Play.startAt(sceneName.forest, stageName.forest2, forest2, "opening", "firstEnterForest");
        // Saves before the shrine talk, so after the reload firstTryShrine is unset and the
        // forest2 portal refuses again.
        Play.get<SaveLoadManager>().saveGame(1);
        Play.click("shrine");
        Play.talkThrough();
        reload(1);
        Assert.False(Play.trigger("firstTryShrine"));
        Play.click("toForest4");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.forest2, Play.get<StageManager>().getCurrStageName());

        Play.startAt(sceneName.pond, stageName.pond3, () =>
        {
            Play.stage<stage3_pond3>(stageName.pond3).lantern = thing<Lantern>(stageName.pond3, "lantern");
            portal<moveStagePond3>(stageName.pond3, "cave", stageName.pond2);
        }, "opening", "lanternActivate");
        // firstEnterForest is set by hand before saving, so the reloaded pond3 lets its cave reach
        // pond2.
        Play.get<TriggerManager>().getTriggerData("firstEnterForest").flag = true;
        Play.get<SaveLoadManager>().saveGame(1);
        reload(1);
        Play.click("cave");
        PlayerLoop.run(5f);
        Assert.Equal(stageName.pond2, Play.get<StageManager>().getCurrStageName());
        Play.noErrors();
    }

    [Fact]
    public void aSaveLoadedFromTheTownComesWithoutTheBackButton()
    {
        Play.startAt(sceneName.pond, stageName.pond2, null, "opening");
        // Saved in pond2, then moved to town4 where the back button shows; reloading the save
        // returns to pond2 without it.
        Play.get<SaveLoadManager>().saveGame(1);
        Play.get<SceneControlManager>().changeScene(sceneName.town, stageName.town4);
        PlayerLoop.run(8f);
        Assert.NotNull(Play.find("back"));
        reload(1);
        Assert.Equal(stageName.pond2, Play.get<StageManager>().getCurrStageName());
        Assert.Null(Play.find("back"));
        Play.noErrors();
    }

    [Fact]
    public void aSaveFromBeforeTheLanternWasLitLoadsItOff()
    {
        Play.startAt(sceneName.pond, stageName.pond3, () => lanternAndLotus(), "opening", "getDeadFlower");
        // Saved before the lotus, so the reload clears lanternActivate and shows lantern_off
        // again.
        Play.get<SaveLoadManager>().saveGame(1);
        Play.click("lotus");
        Play.talkThrough();
        Assert.Equal("lantern_on", Play.find("lantern").GetComponent<Animator>().state);
        reload(1);
        Assert.False(Play.trigger("lanternActivate"));
        Assert.Equal("lantern_off", Play.find("lantern").GetComponent<Animator>().state);
        Play.noErrors();
    }
}
