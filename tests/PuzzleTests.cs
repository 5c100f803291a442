/*
 * Builds each puzzle inside the stage it belongs to, starts play there with chosen triggers
 * already set, then plays it with clicks, choice answers and simulated time. It asserts on
 * triggers, positions, animator states, sound counts and movement blocks. The builders run inside
 * the callback passed to Play.startAt, so each test keeps the objects it needs through a closure
 * variable. Time moves only through PlayerLoop.run. until steps it in quarter seconds and presses
 * a key whenever a dialogue or image UI is open. The answer, cross, play, clickThrough and said
 * helpers all build on until.
 */
using System;
using UnityEngine;
using Xunit;

// The puzzles, each built in its stage as the scene holds it, then clicked and answered as a player would.
public class PuzzleTests
{
    // an object of a stage with its collider, animator and sprite
    static GameObject thing(stageName stage, string name, string tag = "Untagged")
    {
        // Adds the collider, animator and sprite that the puzzle scripts use and that the tests
        // read for states and flipX.
        GameObject obj = Play.place(stage, name, tag);
        obj.AddComponent<BoxCollider2D>();
        obj.AddComponent<Animator>();
        obj.AddComponent<SpriteRenderer>();
        return obj;
    }

    /// <summary>
    /// Adds an event script and points its hoyeon field at the player object before play reaches
    /// it.
    /// </summary>
    static T add<T>(GameObject obj) where T : EventEditor, new()
    {
        T e = obj.AddComponent<T>();
        e.hoyeon = Play.player();
        return e;
    }

    // lets time run, keying through dialogues and images, until done
    static void until(Func<bool> done, float seconds = 60f)
    {
        // Steps time a quarter second at a time, so the default 60 seconds allows at most 240
        // steps, and checks the condition before each step.
        for (float t = 0; t < seconds && !done(); t += 0.25f)
        {
            PlayerLoop.run(0.25f);
            // Presses a key only while the condition is still false and a dialogue or image UI is
            // showing, so the line or image being waited for is never skipped.
            if (!done() && (Play.find("dialogueUI") != null || Play.find("imageUI") != null))
                PlayerLoop.pressKey();
        }
        // When time runs out with the condition still false, the test fails rather than going on.
        Assert.True(done(), "timed out");
    }

    static void answer(string choice)
    {
        // Waits, pressing through any dialogue, until the choice button with this name exists,
        // then clicks it.
        until(() => Play.find(choice) != null);
        Play.click(choice);
    }

    static void cross(string choice)
    {
        // One crossing: click the duck, answer its choice, then wait until play is active again.
        Play.click("duck");
        answer(choice);
        play();
    }

    static void play()
    {
        // The first second gives the clicked event time to leave the active state; without it, the
        // wait for active could end at once.
        PlayerLoop.run(1f);
        until(() => Play.state() == "active");
    }

    static void clickThrough(string name)
    {
        // Clicks an object, then waits for its event to finish, pressing through dialogue on the
        // way.
        Play.click(name);
        play();
    }

    static string line(int id)
    {
        // Finds the dialogue row with this id and formats it as speaker, colon and space, then
        // text, the form said compares with Play.dialogue.
        var row = Array.Find(Play.get<DialogueManager>().data.dataArray, d => d.id == id);
        return row.speaker + ": " + row.text;
    }

    /// <summary>
    /// Waits, pressing through earlier lines, until the line shown is exactly that row; for
    /// example, said(502) passes once row 502 is on screen.
    /// </summary>
    static void said(int id) => until(() => Play.dialogue() == line(id));

    // the duck as forest3 holds it: both crossings, its shadow and SE, a yes/no choice
    static GameObject duck<L2R, R2L>(stageName stage) where L2R : EventEditor, new() where R2L : EventEditor, new()
    {
        // The duck is tagged event and gets a shadow child sprite for Duck and a crossRiverSE
        // source.
        GameObject obj = thing(stage, "duck", "event");
        obj.AddComponent<Duck>().shadow = BootScene.child(obj, "shadow", true, typeof(SpriteRenderer));
        BootScene.sound(obj, "crossRiverSE");
        // Both crossing events get the same yes/no choice prefab through one chained assignment.
        add<L2R>(obj).choiceUIObj = add<R2L>(obj).choiceUIObj = Play.choicePrefab("yes", "no");
        return obj;
    }

    [Fact]
    public void duckCarriesThePlayerAcrossTheRiverAndBack()
    {
        GameObject obj = null;
        // The duck is built in the startAt callback and kept through the closure, and play starts
        // on the left bank with opening and firstTalkDuck set.
        Play.startAt(sceneName.forest, stageName.forest3, () => obj = duck<crossRiverL2REvent, crossRiverR2LEvent>(stageName.forest3), "opening", "firstTalkDuck");
        cross("yes");
        // After yes, forest3Right is set, the player is at (160, -47.8) unflipped, the duck is
        // flipped, only the left side is blocked, and the crossing sound has played once.
        Assert.True(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(160f, -47.8f, 0f), Play.player().transform.position);
        Assert.False(Play.player().GetComponent<SpriteRenderer>().flipX);
        Assert.True(obj.GetComponent<SpriteRenderer>().flipX);
        Assert.True(blockMoveStage.forest3_blockL && !blockMoveStage.forest3_blockR);
        Assert.Equal(1, obj.GetComponent<AudioSource>().timesPlayed);

        // Crossing back clears forest3Right, puts the player at (-152.5, -49.8) with a flipped
        // sprite, and swaps which side is blocked.
        cross("yes");
        Assert.False(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(-152.5f, -49.8f, 0f), Play.player().transform.position);
        Assert.True(Play.player().GetComponent<SpriteRenderer>().flipX);
        Assert.False(obj.GetComponent<SpriteRenderer>().flipX);
        Assert.True(!blockMoveStage.forest3_blockL && blockMoveStage.forest3_blockR);
        Play.noErrors();
    }

    [Fact]
    public void afterTheBabyNoLeavesTheRiverAsItWasAndYesCrosses()
    {
        GameObject obj = null;
        // forest3Right is among the start triggers, so this test begins on the right bank after
        // the baby talk.
        Play.startAt(sceneName.forest, stageName.forest3_2, () =>
        {
            obj = duck<crossRiverL2R_2, crossRiverR2L_2>(stageName.forest3_2);
            // The forest3_2 stage script gets the same duck that the crossing events sit on.
            Play.stage<stage25_forest3_2>(stageName.forest3_2).duckObj = obj;
        }, "opening", "firstTalkDuckAfterBaby", "forest3Right");
        Vector3 start = Play.player().transform.position;
        // A no changes nothing: forest3Right stays set, the player keeps the starting position,
        // the duck stays flipped and no crossing sound plays.
        cross("no");
        Assert.True(Play.trigger("forest3Right"));
        Assert.Equal(start, Play.player().transform.position);
        Assert.True(obj.GetComponent<SpriteRenderer>().flipX);
        Assert.True(blockMoveStage.forest3_blockL);
        Assert.Equal(0, obj.GetComponent<AudioSource>().timesPlayed);

        // A yes goes left and the next yes comes back right, so each crossing leaves from
        // whichever bank the player is on.
        cross("yes");
        Assert.False(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(-152.5f, -49.8f, 0f), Play.player().transform.position);
        Assert.True(blockMoveStage.forest3_blockR);

        cross("yes");
        Assert.True(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(160f, -47.8f, 0f), Play.player().transform.position);
        Assert.False(blockMoveStage.forest3_blockR);
        Play.noErrors();
    }

    // heaven1 as the scene holds it: four floors of doors, six bells, the last door and its four ring lights
    static heaven1Puzzle heaven1()
    {
        // Every object goes into heaven1, and one camera object is shared by the puzzle logic, the
        // last door's openDoor event and heaven2's stage script.
        stageName s = stageName.heaven1;
        GameObject camera = Play.place(s, "camera", "Untagged");
        heaven1Puzzle logic = Play.place(s, "logic", "Untagged").AddComponent<heaven1Puzzle>();
        logic.camera = camera;
        GameObject lastDoor = thing(s, "lastDoor", "event");
        BootScene.sound(lastDoor, "lastDoorSE");
        logic.openDoorEvent = add<openDoor>(lastDoor);
        logic.openDoorEvent.camera = camera;
        logic.lastDoor = lastDoor.AddComponent<heaven1_lastDoor>();
        logic.lastDoor.logic = logic;
        logic.lastDoor.currStage = s;
        // The last door has four ring children with animators, one for each of the four entries of
        // logic.Switch that the test checks.
        logic.lastDoor.rings = new GameObject[4];
        for (int i = 0; i < 4; i++)
            logic.lastDoor.rings[i] = BootScene.child(lastDoor, "ring" + i, true, typeof(Animator));

        var doors = new heaven1_door[7];
        for (int i = 0; i < 7; i++)
        {
            doors[i] = thing(s, "door" + (i + 1)).AddComponent<heaven1_door>();
            doors[i].currDoorNo = (heaven1_door.DoorNo)i;
            // Pairs the seven doors: index 0 and 2 lead to each other, as do 3 and 4, and 5 and 6,
            // while index 1 leads to 2. For example, door1 (index 0) leads to index 2, whose
            // doorPos is (20, 200).
            doors[i].nextDoorNo = (heaven1_door.DoorNo)(i == 0 ? 2 : i == 2 ? 0 : i % 2 == 1 ? i + 1 : i - 1);
            // Each index i gets the distinct point (10i, 100i).
            doors[i].doorPos = new Vector2(10f * i, 100f * i);
            doors[i].logic = logic;
            doors[i].hoyeonObj = Play.player();
        }
        // nextDoor can be linked only once all seven doors exist, so a second pass is needed.
        foreach (heaven1_door door in doors)
            door.nextDoor = doors[(int)door.nextDoorNo];

        // All six bells share one bellRing prefab.
        GameObject ring = BootScene.prefab("bellRing");
        ring.AddComponent<heaven1_bell_ring>();
        for (int i = 0; i < 6; i++)
        {
            GameObject obj = thing(s, "bell" + i, "event");
            add<talkBellHeaven1>(obj);
            BootScene.sound(obj, "bellSE");
            heaven1_bell bell = obj.AddComponent<heaven1_bell>();
            // bellNo runs from 0 to 5, the same numbers as the names bell0 to bell5.
            bell.bellNo = i;
            bell.logic = logic;
            bell.ringObj = ring;
        }

        // The heaven1 and heaven2 stage scripts share the last door, the logic, the player's
        // Hoyeon and the camera.
        stage31_heaven1 heaven = Play.stage<stage31_heaven1>(s);
        heaven.lastDoor = logic.lastDoor;
        heaven.logic = logic;
        heaven.hoyeon = Play.player().GetComponent<Hoyeon>();
        stage32_heaven2 heaven2 = Play.stage<stage32_heaven2>(stageName.heaven2);
        heaven2.camera = camera;
        heaven2.hoyeon = heaven.hoyeon;
        return logic;
    }

    [Fact]
    public void heaven1BellsOnTheirFloorsOpenTheLastDoorToHeaven2()
    {
        heaven1Puzzle logic = null;
        Play.startAt(sceneName.heaven, stageName.heaven1, () => logic = heaven1(), "opening", "firstEnterHeaven2");
        // At the start, clicking bell4 plays through to row 502 and leaves all four switches off.
        Play.click("bell4");
        said(502);
        play();
        Assert.Equal(new[] { false, false, false, false }, logic.Switch);

        // door1 leads to index 2 at (20, 200); the player lands 145 above it on floor 2 and the
        // camera goes to (0, 130).
        clickThrough("door1");
        Assert.Equal(2, logic.Heaven1Floor);
        Assert.Equal(new Vector3(20f, 200f + 145f, 0f), Play.player().transform.position);
        Assert.Equal(new Vector3(0f, 130f, 0f), logic.camera.transform.position);
        // bell0 on this floor turns on switches 0 and 1, plays its sound once and sets ring 1's
        // setOn trigger, while ring 2 stays in ring_off.
        clickThrough("bell0");
        Assert.Equal(new[] { true, true, false, false }, logic.Switch);
        Assert.Equal(1, Play.find("bell0").GetComponent<AudioSource>().timesPlayed);
        Assert.Contains("setOn", logic.lastDoor.rings[1].GetComponent<Animator>().triggers);
        Assert.Equal("ring_off", logic.lastDoor.rings[2].GetComponent<Animator>().state);

        // door4 (index 3), then bell3, then door6 (index 5) bring the player to floor 4, where
        // doorOpen is still unset.
        clickThrough("door4");
        clickThrough("bell3");
        clickThrough("door6");
        Assert.Equal(4, logic.Heaven1Floor);
        Assert.False(Play.trigger("doorOpen"));
        // Here bell4 starts the opening event, still running after two seconds. When it ends,
        // doorOpen is set, the door is open in lastDoor_inOpen and its sound has played once.
        Play.click("bell4");
        PlayerLoop.run(2f);
        Assert.Equal("inEvent", Play.state());
        play();
        Assert.True(Play.trigger("doorOpen"));
        Assert.True(logic.lastDoor.isOpen);
        Assert.Equal("lastDoor_inOpen", logic.lastDoor.GetComponent<Animator>().state);
        Assert.Equal(1, logic.lastDoor.GetComponent<AudioSource>().timesPlayed);

        // Clicking the open last door reaches heaven2 within six seconds.
        Play.click("lastDoor");
        PlayerLoop.run(6f);
        Assert.Equal(stageName.heaven2, Play.get<StageManager>().getCurrStageName());
        Play.noErrors();
    }

    // the tiger of forest10 with its quiz: three three-way choices, right and wrong SEs
    static GameObject tiger()
    {
        // The tiger carries the first-start event, three quiz events with their own a1/a2/a3
        // choice prefabs, and the right and wrong answer events.
        GameObject obj = thing(stageName.forest10, "tiger", "event");
        Tiger tiger = obj.AddComponent<Tiger>();
        tiger.tail = BootScene.child(obj, "tail", true, typeof(Animator));
        Play.stage<stage24_forest10>(stageName.forest10).tiger = tiger;
        add<firstStartTigerQuiz>(obj).magpieObj = thing(stageName.forest10, "magpie");
        // thing hands the magpie object to firstStartTigerQuiz; it is then found by name to add
        // Magpie_forest.
        Play.find("magpie").AddComponent<Magpie_forest>();
        add<tigerQuiz1>(obj).choiceUIObj = Play.choicePrefab("a1", "a2", "a3");
        add<tigerQuiz2>(obj).choiceUIObj = Play.choicePrefab("a1", "a2", "a3");
        add<tigerQuiz3>(obj).choiceUIObj = Play.choicePrefab("a1", "a2", "a3");
        // Quiz 2 and quiz 3 share one rightSE source, while tigerQuizCorrect gets correctSE and
        // tigerQuizWrong gets wrongSE.
        obj.GetComponent<tigerQuiz2>().quizRightSE = obj.GetComponent<tigerQuiz3>().quizRightSE = BootScene.sound(obj, "rightSE");
        add<tigerQuizCorrect>(obj).quizRightSE = BootScene.sound(obj, "correctSE");
        add<tigerQuizWrong>(obj).quizWrongSE = BootScene.sound(obj, "wrongSE");
        return obj;
    }

    [Fact]
    public void threeRightAnswersFoldTheTigersTailAndOpenTheWay()
    {
        GameObject obj = null;
        Play.startAt(sceneName.forest, stageName.forest10, () => obj = tiger(), "opening", "firstEnterForest10");
        // forest10 stays blocked until the quiz is solved.
        Assert.True(blockMoveStage.forest10_block);
        Play.click("tiger");
        // The first click runs the first-start event up to row 265, and the answers a1, a2 and a3
        // lead through rows 267, 268 and 269.
        said(265);
        answer("a1");
        said(267);
        answer("a2");
        said(268);
        answer("a3");
        said(269);
        play();
        Assert.True(Play.trigger("firstStartTigerQuiz"));
        Assert.True(Play.trigger("tigerQuizCorrect"));
        Assert.Equal(1, obj.GetComponent<tigerQuizCorrect>().quizRightSE.timesPlayed);
        // Solving the quiz folds the tail, plays correctSE once and lifts the forest10 block.
        Assert.Equal("tiger_tail_fold", obj.GetComponent<Tiger>().tail.GetComponent<Animator>().state);
        Assert.False(blockMoveStage.forest10_block);
        Play.noErrors();
    }

    [Fact]
    public void aWrongAnswerEndsTheQuizAndTheNextClickStartsAtQuiz1()
    {
        GameObject obj = null;
        // firstStartTigerQuiz is already set, so the click goes straight to row 266.
        Play.startAt(sceneName.forest, stageName.forest10, () => obj = tiger(), "opening", "firstEnterForest10", "firstStartTigerQuiz");
        Play.click("tiger");
        said(266);
        // a1 is right for quiz 1 but wrong for quiz 2, so the quiz ends at row 270 with wrongSE
        // played once and the block still on.
        answer("a1");
        answer("a1");
        said(270);
        play();
        Assert.Equal(1, obj.GetComponent<tigerQuizWrong>().quizWrongSE.timesPlayed);
        Assert.False(Play.trigger("tigerQuizCorrect"));
        Assert.True(blockMoveStage.forest10_block);

        // The next click starts again from quiz 1, where a3 is wrong, so wrongSE has now played
        // twice.
        Play.click("tiger");
        said(266);
        answer("a3");
        said(270);
        play();
        Assert.Equal(2, obj.GetComponent<tigerQuizWrong>().quizWrongSE.timesPlayed);
        Play.noErrors();
    }

    static Frog frog(string name)
    {
        // Each frog gets a singSE source and its own sing prefab with an animator and a Sing
        // script.
        GameObject obj = thing(stageName.pond2, name);
        BootScene.sound(obj, "singSE");
        Frog frog = obj.AddComponent<Frog>();
        frog.singObj = BootScene.prefab("sing");
        frog.singObj.AddComponent<Animator>();
        frog.singObj.AddComponent<Sing>();
        return frog;
    }

    /// <summary>
    /// Names the event object after the event type, so each note can be clicked by its type name.
    /// </summary>
    static void note<T>() where T : EventEditor, new() => add<T>(thing(stageName.pond2, typeof(T).Name, "event"));

    /// <summary>
    /// The order in which the notes are clicked; each name is also the trigger checked after its
    /// click.
    /// </summary>
    static readonly string[] notes = { "music1OK", "music2", "music2OK", "music3", "music3OK", "music4", "music4OK", "music5", "music6" };

    [Fact]
    public void theNotesInOrderTeachTheFrogsTheDragonsSong()
    {
        getMusic song = null;
        Play.startAt(sceneName.pond, stageName.pond2, () =>
        {
            // Builds all nine note objects, and getMusic holds the three frogs and a six-second
            // cutscene.
            note<music1OK>(); note<music2>(); note<music2OK>(); note<music3>(); note<music3OK>();
            note<music4>(); note<music4OK>(); note<music5>(); note<music6>();
            song = add<getMusic>(thing(stageName.pond2, "getMusic", "event"));
            song.frog1 = frog("frog1");
            song.frog2 = frog("frog2");
            song.frog3 = frog("frog3");
            song.cutsceneObj = Play.cutscenePrefab(6f);
        }, "opening", "needDragon");
        // music2 clicked out of order, together with a click on getMusic, leaves the music2
        // trigger unset.
        Play.click("music2");
        Play.click("getMusic");
        Assert.False(Play.trigger("music2"));
        foreach (string note in notes)
        {
            // Each click in order sets the trigger of the same name, and play is still active
            // after the last one.
            Play.click(note);
            Assert.True(Play.trigger(note));
        }
        Assert.Equal("active", Play.state());

        // With all notes set, getMusic sets its trigger. At 5.5 seconds, inside the six-second
        // cutscene, the three frogs sing with one sound each, BGM 13 plays and the cutscene clone
        // still exists.
        Play.click("getMusic");
        Assert.True(Play.trigger("getMusic"));
        PlayerLoop.run(5.5f);
        foreach (Frog frog in new[] { song.frog1, song.frog2, song.frog3 })
        {
            Assert.Equal("frog_sing", frog.GetComponent<Animator>().state);
            Assert.Equal(1, frog.GetComponent<AudioSource>().timesPlayed);
        }
        Assert.Equal(13, Play.get<EffectManager>().currBgm);
        Assert.True(Play.get<EffectManager>().bgmSource.isPlaying);
        Assert.NotNull(Play.find("cutscene(Clone)"));
        // Once the cutscene has run out, its clone is gone.
        play();
        Assert.Null(Play.find("cutscene(Clone)"));
        Play.noErrors();
    }

    // the monkey of forest3 with its three throws, the peach in the tree and the peach on the ground
    static GameObject monkey()
    {
        stageName s = stageName.forest3;
        // The monkey scene reuses the crossing duck, which the stage script and the throw events
        // share.
        GameObject duckObj = duck<crossRiverL2REvent, crossRiverR2LEvent>(s);
        GameObject obj = thing(s, "monkey", "event");
        obj.AddComponent<Monkey>();
        GameObject peachObj = thing(s, "peach");
        peach peach = peachObj.AddComponent<peach>();
        peach.peachGroundObj = thing(s, "peachGround", "event");
        add<getPeachEvent>(peach.peachGroundObj);
        // The ground peach object starts inactive and is also handed to the stage script.
        peach.peachGroundObj.SetActive(false);
        stage6_forest3 forest3 = Play.stage<stage6_forest3>(s);
        forest3.peachGroundObj = peach.peachGroundObj;
        forest3.duckObj = duckObj;
        forest3.monkeyObj = obj;
        forest3.hoyeonObj = Play.player();
        // The monkey has two sources, peachFallSE added first and duckHitSE second, and the tests
        // read them in that order.
        AudioSource fall = BootScene.sound(obj, "peachFallSE"), hit = BootScene.sound(obj, "duckHitSE");
        // peachOnWaterEvent needs only the peach and the fall sound, while the ground and over
        // events share the duck, the peach and both sounds.
        add<peachOnWaterEvent>(obj).peachObj = peachObj;
        obj.GetComponent<peachOnWaterEvent>().peachFallSE = fall;
        peachOnGroundEvent ground = add<peachOnGroundEvent>(obj);
        peachOverEvent over = add<peachOverEvent>(obj);
        ground.duckObj = over.duckObj = duckObj;
        ground.peachObj = over.peachObj = peachObj;
        ground.peachFallSE = over.peachFallSE = fall;
        ground.duckHitSE = over.duckHitSE = hit;
        return obj;
    }

    [Fact]
    public void fromTheRightBankTheMonkeyThrowsThePeachToTheGroundThenAtTheDuck()
    {
        GameObject obj = null;
        Play.startAt(sceneName.forest, stageName.forest3, () => obj = monkey(), "opening", "firstTalkMonkey", "forest3Right");
        Animator peach = Play.find("peach").GetComponent<Animator>();
        Animator duck = Play.find("duck").GetComponent<Animator>();
        // From the right bank, the first throw puts the peach on the ground, sets peachOnGround
        // and plays the second source, duckHitSE, once, while the duck stays idle.
        clickThrough("monkey");
        Assert.Equal("peach_ground", peach.state);
        Assert.True(Play.trigger("peachOnGround"));
        Assert.Equal("duck_idle", duck.state);
        Assert.Equal(1, obj.GetComponents<AudioSource>()[1].timesPlayed);

        // Once peachOnGround is set, the next throw hits the duck: one second in, the peach is in
        // peach_duck and the duck in duck_hit.
        Play.click("monkey");
        PlayerLoop.run(1f);
        Assert.Equal("peach_duck", peach.state);
        Assert.Equal("duck_hit", duck.state);
        play();

        // Picking up the ground peach shows row 39, then an image UI with its peach child active.
        // Afterwards getPeach is set and the ground object has no sprite renderer.
        Play.click("peachGround");
        said(39);
        until(() => Play.find("imageUI") != null && Scenes.find(Play.find("imageUI"), "peach").activeSelf);
        play();
        Assert.True(Play.trigger("getPeach"));
        Assert.Null(Play.find("peachGround").GetComponent<SpriteRenderer>());
        Play.noErrors();
    }

    [Fact]
    public void fromTheLeftBankThePeachFallsIntoTheWater()
    {
        // Without forest3Right the player is on the left bank, so the throw drops the peach in the
        // water, sets no peachOnGround and plays only the first source, peachFallSE.
        Play.startAt(sceneName.forest, stageName.forest3, () => monkey(), "opening", "firstTalkMonkey");
        clickThrough("monkey");
        Assert.Equal("peach_water", Play.find("peach").GetComponent<Animator>().state);
        Assert.False(Play.trigger("peachOnGround"));
        Assert.Equal(1, Play.find("monkey").GetComponent<AudioSource>().timesPlayed);
        Play.noErrors();
    }

    [Fact]
    public void lightOnLiftsTheDarkOfDarkness2()
    {
        GameObject mask = null;
        Play.startAt(sceneName.darkness, stageName.darkness2, () =>
        {
            // One object serves as both the stage's darkObj and the light event's maskObj.
            mask = Play.stage<stage28_dark2>(stageName.darkness2).darkObj = Play.place(stageName.darkness2, "darkMask", "Untagged");
            add<lightOn>(thing(stageName.darkness2, "light", "event")).maskObj = mask;
        }, "opening");
        // Before the light the mask shows and darkness2 is blocked. The click hides the mask,
        // lifts the block, and sets the static dark2LightOn and the lightOn trigger.
        Assert.True(mask.activeSelf);
        Assert.True(blockMoveStage.darkness2_block);
        clickThrough("light");
        Assert.False(mask.activeSelf);
        Assert.False(blockMoveStage.darkness2_block);
        Assert.True(stage28_dark2.dark2LightOn);
        Assert.True(Play.trigger("lightOn"));
        Play.noErrors();
    }

    // the double Buddha of darkness4: off with its lotus and the left Buddha's talks, on behind it, the camera
    static GameObject buddha()
    {
        stageName s = stageName.darkness4;
        // budahOff holds the flower child and the left Buddha, while budahOn is a separate object.
        // The left Buddha carries the talk for before the lotus, the talks for four to one lotuses
        // left, and the activation event.
        stage29_dark4 dark4 = Play.stage<stage29_dark4>(s);
        dark4.budahOff = thing(s, "budahOff");
        dark4.budahOff.AddComponent<DoubleBudah>().flowerAnim = BootScene.child(dark4.budahOff, "flower", true, typeof(Animator)).GetComponent<Animator>();
        dark4.budahOn = thing(s, "budahOn");
        dark4.budahOn.AddComponent<DoubleBudah>();
        GameObject left = BootScene.child(dark4.budahOff, "leftBudah", true, typeof(BoxCollider2D));
        // Only the left Buddha goes into budahObj here.
        dark4.budahObj = new[] { left };
        add<talkLeftBudahBeforeLotus>(left);
        add<talkLeftBudah4Left>(left);
        add<talkLeftBudah3Left>(left);
        add<talkLeftBudah2Left>(left);
        add<talkLeftBudah1Left>(left);
        budahActivation open = add<budahActivation>(left);
        open.budahOffObj = dark4.budahOff;
        open.budahOnObj = dark4.budahOn;
        open.flowerObj = Scenes.find(dark4.budahOff, "flower");
        open.flowerOnSE = BootScene.sound(left, "flowerOnSE");
        open.openSE1 = BootScene.sound(left, "openSE1");
        open.openSE2 = BootScene.sound(left, "openSE2");
        // The activation event gets its own camera object with CameraControl.
        open.cameraControl = Play.place(s, "camera", "Untagged").AddComponent<CameraControl>();
        return left;
    }

    [Fact]
    public void theBuddhaCountsTheLotusesStillMissing()
    {
        // With lotus 1 and 3 collected, budahFlower is 2 and the flower shows flower2_on; the
        // click reaches row 322 and sets needLotus but not openHeaven.
        Play.startAt(sceneName.darkness, stageName.darkness4, () => buddha(), "opening", "firstTalkLeftBudah", "getLotus1", "getLotus3");
        Assert.Equal(2, Play.find("budahOff").GetComponent<DoubleBudah>().budahFlower);
        Assert.Equal("flower2_on", Play.find("flower").GetComponent<Animator>().state);
        Play.click("leftBudah");
        said(322);
        play();
        Assert.True(Play.trigger("needLotus"));
        Assert.False(Play.trigger("openHeaven"));
        Play.noErrors();
    }

    [Fact]
    public void fourLotusesOpenTheBuddhaAndHeaven()
    {
        GameObject left = null;
        // With all four lotuses, the click reaches row 329. The camera then leaves x 0 while the
        // Buddha opens with openSE2 playing, and after row 331 it is back at the origin.
        Play.startAt(sceneName.darkness, stageName.darkness4, () => left = buddha(),
            "opening", "firstTalkLeftBudah", "getLotus1", "getLotus2", "getLotus3", "getLotus4");
        GameObject camera = Play.find("camera");
        Play.click("leftBudah");
        said(329);
        until(() => camera.transform.position.x != 0f);
        Assert.Equal("doubleBudah_open", Play.find("budahOff").GetComponent<Animator>().state);
        Assert.True(left.GetComponent<budahActivation>().openSE2.isPlaying);
        said(331);
        play();
        Assert.Equal(Vector3.zero, camera.transform.position);
        // Afterwards openHeaven is set, budahOn is active, budahOff's sprite is off, the flower is
        // destroyed and BGM 3 plays.
        Assert.True(Play.trigger("openHeaven"));
        Assert.True(Play.find("budahOn").activeSelf);
        Assert.False(Play.find("budahOff").GetComponent<SpriteRenderer>().enabled);
        Assert.Null(Play.find("flower"));
        Assert.Equal(3, Play.get<EffectManager>().currBgm);
        Play.noErrors();
    }

    [Fact]
    public void theLKDGateClosesTwiceThenOpensDarkness5()
    {
        LKD lkd = null;
        Play.startAt(sceneName.darkness, stageName.darkness5, () =>
        {
            GameObject obj = thing(stageName.darkness5, "LKD", "event");
            // The stage script and the test share the LKD, whose block collider sits on a separate
            // LKDblock object.
            lkd = Play.stage<stage30_dark5>(stageName.darkness5).lkd = obj.AddComponent<LKD>();
            lkd.LKD_block = thing(stageName.darkness5, "LKDblock").GetComponent<BoxCollider2D>();
            add<secondTalkLKD>(obj);
            add<LKDclose1>(obj);
            add<LKDclose2>(obj);
            add<LKDopen>(obj);
        }, "opening", "firstTalkLKD", "needLotus");
        Animator anim = lkd.GetComponent<Animator>();
        // With firstTalkLKD and needLotus set, the gate starts in LKD_close1; the click reaches
        // row 347, sets secondTalkLKD and moves to LKD_close1_on.
        Assert.Equal("LKD_close1", anim.state);
        Play.click("LKD");
        said(347);
        play();
        Assert.True(Play.trigger("secondTalkLKD"));
        Assert.Equal("LKD_close1_on", anim.state);

        // Each click runs the next event in turn: LKDclose1, then LKDclose2, which leaves the gate
        // shut with the block flag and collider on, then LKDopen, which lifts both.
        clickThrough("LKD");
        Assert.True(Play.trigger("LKDclose1"));
        clickThrough("LKD");
        Assert.True(Play.trigger("LKDclose2"));
        Assert.Equal("LKD_close2", anim.state);
        Assert.True(blockMoveStage.darkness5_block);
        Assert.True(lkd.LKD_block.enabled);

        clickThrough("LKD");
        PlayerLoop.run(0.5f);
        Assert.True(Play.trigger("LKDopen"));
        Assert.Equal("LKD_open", anim.state);
        Assert.False(blockMoveStage.darkness5_block);
        Assert.False(lkd.LKD_block.enabled);
        Play.noErrors();
    }

    [Fact]
    public void eachTalkWithTheDeathSendsThePlayerBackToDarkness6()
    {
        Play.startAt(sceneName.darkness, stageName.darkness7, () =>
        {
            GameObject death = thing(stageName.darkness7, "death", "event");
            death.AddComponent<Death>();
            add<firstTalkDeath>(death);
            add<secondTalkDeath>(death);
            add<thirdTalkDeath>(death);
            add<fourthTalkDeath>(death);
            add<fifthTalkDeath>(death);
            add<talkDeath>(death);
            // The way back lives in darkness6 and leads to darkness7.
            moveStage back = thing(stageName.darkness6, "toDark7").AddComponent<moveStage>();
            back.currStage = stageName.darkness6;
            back.nextStage = stageName.darkness7;
        }, "opening");
        StageManager stageManager = Play.get<StageManager>();
        // Each pair is a talk and the id of its last dialogue row, and the talks come one per
        // click in this order.
        foreach (var (talk, last) in new[] { ("firstTalkDeath", 377), ("secondTalkDeath", 380), ("thirdTalkDeath", 386),
            ("fourthTalkDeath", 389), ("fifthTalkDeath", 394), ("talkDeath", 395) })
        {
            Play.click("death");
            said(last);
            play();
            // Every talk ends with the player in darkness6, and clicking toDark7 brings them back
            // for the next talk.
            Assert.Equal(stageName.darkness6, stageManager.getCurrStageName());
            // talkDeath's own trigger is not checked.
            if (talk != "talkDeath")
                Assert.True(Play.trigger(talk));
            clickThrough("toDark7");
            Assert.Equal(stageName.darkness7, stageManager.getCurrStageName());
        }
        Play.noErrors();
    }
}
