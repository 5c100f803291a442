using System;
using UnityEngine;
using Xunit;

// The puzzles of issue 7, each built in its stage as the scene holds it, then clicked and answered as a player would.
public class PuzzleTests
{
    static T stage<T>(stageName name) => Scenes.find(GameObject.FindGameObjectWithTag("stageObject"), name.ToString()).GetComponent<T>();

    // an object of a stage with its collider, animator and sprite
    static GameObject thing(stageName stage, string name, string tag = "Untagged")
    {
        GameObject obj = Play.place(stage, name, tag);
        obj.AddComponent<BoxCollider2D>();
        obj.AddComponent<Animator>();
        obj.AddComponent<SpriteRenderer>();
        return obj;
    }

    static T add<T>(GameObject obj) where T : EventEditor, new()
    {
        T e = obj.AddComponent<T>();
        e.hoyeon = Play.player();
        return e;
    }

    // lets time run, keying through dialogues and images, until done
    static void until(Func<bool> done, float seconds = 60f)
    {
        for (float t = 0; t < seconds && !done(); t += 0.25f)
        {
            PlayerLoop.run(0.25f);
            if (!done() && (Play.find("dialogueUI") != null || Play.find("imageUI") != null))
                PlayerLoop.pressKey();
        }
        Assert.True(done(), "timed out");
    }

    static void answer(string choice)
    {
        until(() => Play.find(choice) != null);
        Play.click(choice);
    }

    static void play()
    {
        PlayerLoop.run(1f);
        until(() => Play.state() == "active");
    }

    static void clickThrough(string name)
    {
        Play.click(name);
        play();
    }

    static string line(int id)
    {
        var row = Array.Find(Play.get<DialogueManager>().data.dataArray, d => d.id == id);
        return row.speaker + ": " + row.text;
    }

    static void said(int id) => until(() => Play.dialogue() == line(id));

    // the duck as forest3 holds it: both crossings, its shadow and SE, a yes/no choice
    static GameObject duck<L2R, R2L>(stageName stage) where L2R : EventEditor, new() where R2L : EventEditor, new()
    {
        Play.player().AddComponent<SpriteRenderer>();
        GameObject obj = thing(stage, "duck", "event");
        obj.AddComponent<Duck>().shadow = BootScene.child(obj, "shadow", true, typeof(SpriteRenderer));
        BootScene.sound(obj, "crossRiverSE");
        add<L2R>(obj).choiceUIObj = add<R2L>(obj).choiceUIObj = Play.choicePrefab("yes", "no");
        return obj;
    }

    [Fact]
    public void duckCarriesThePlayerAcrossTheRiverAndBack()
    {
        GameObject obj = null;
        Play.startAt(sceneName.forest, stageName.forest3, () => obj = duck<crossRiverL2REvent, crossRiverR2LEvent>(stageName.forest3), "opening", "firstTalkDuck");
        Play.click("duck");
        answer("yes");
        play();
        Assert.True(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(160f, -47.8f, 0f), Play.player().transform.position);
        Assert.False(Play.player().GetComponent<SpriteRenderer>().flipX);
        Assert.True(obj.GetComponent<SpriteRenderer>().flipX);
        Assert.True(blockMoveStage.forest3_blockL);
        Assert.False(blockMoveStage.forest3_blockR);
        Assert.Equal(1, obj.GetComponent<AudioSource>().timesPlayed);

        Play.click("duck");
        answer("yes");
        play();
        Assert.False(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(-152.5f, -49.8f, 0f), Play.player().transform.position);
        Assert.True(Play.player().GetComponent<SpriteRenderer>().flipX);
        Assert.False(obj.GetComponent<SpriteRenderer>().flipX);
        Assert.False(blockMoveStage.forest3_blockL);
        Assert.True(blockMoveStage.forest3_blockR);
        Assert.Empty(PlayerLoop.exceptions);
    }

    [Fact]
    public void afterTheBabyNoLeavesTheRiverAsItWasAndYesCrosses()
    {
        GameObject obj = null;
        Play.startAt(sceneName.forest, stageName.forest3_2, () =>
        {
            obj = duck<crossRiverL2R_2, crossRiverR2L_2>(stageName.forest3_2);
            stage<stage25_forest3_2>(stageName.forest3_2).duckObj = obj;
        }, "opening", "firstTalkDuckAfterBaby", "forest3Right");
        Vector3 start = Play.player().transform.position;
        Play.click("duck");
        answer("no");
        play();
        Assert.True(Play.trigger("forest3Right"));
        Assert.Equal(start, Play.player().transform.position);
        Assert.True(obj.GetComponent<SpriteRenderer>().flipX);
        Assert.True(blockMoveStage.forest3_blockL);
        Assert.Equal(0, obj.GetComponent<AudioSource>().timesPlayed);

        Play.click("duck");
        answer("yes");
        play();
        Assert.False(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(-152.5f, -49.8f, 0f), Play.player().transform.position);
        Assert.True(blockMoveStage.forest3_blockR);

        Play.click("duck");
        answer("yes");
        play();
        Assert.True(Play.trigger("forest3Right"));
        Assert.Equal(new Vector3(160f, -47.8f, 0f), Play.player().transform.position);
        Assert.False(blockMoveStage.forest3_blockR);
        Assert.Empty(PlayerLoop.exceptions);
    }

    // heaven1 as the scene holds it: four floors of doors, six bells, the last door and its four ring lights
    static heaven1Puzzle heaven1()
    {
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
        logic.lastDoor.rings = new GameObject[4];
        for (int i = 0; i < 4; i++)
            logic.lastDoor.rings[i] = BootScene.child(lastDoor, "ring" + i, true, typeof(Animator));

        var doors = new heaven1_door[7];
        for (int i = 0; i < 7; i++)
        {
            doors[i] = thing(s, "door" + (i + 1)).AddComponent<heaven1_door>();
            doors[i].currDoorNo = (heaven1_door.DoorNo)i;
            doors[i].nextDoorNo = (heaven1_door.DoorNo)(i == 0 ? 2 : i == 2 ? 0 : i % 2 == 1 ? i + 1 : i - 1);
            doors[i].doorPos = new Vector2(10f * i, 100f * i);
            doors[i].logic = logic;
            doors[i].hoyeonObj = Play.player();
        }
        foreach (heaven1_door door in doors)
            door.nextDoor = doors[(int)door.nextDoorNo];

        GameObject ring = BootScene.prefab("bellRing");
        ring.AddComponent<heaven1_bell_ring>();
        for (int i = 0; i < 6; i++)
        {
            GameObject obj = thing(s, "bell" + i, "event");
            add<talkBellHeaven1>(obj);
            BootScene.sound(obj, "bellSE");
            heaven1_bell bell = obj.AddComponent<heaven1_bell>();
            bell.bellNo = i;
            bell.logic = logic;
            bell.ringObj = ring;
        }

        stage31_heaven1 heaven = stage<stage31_heaven1>(s);
        heaven.lastDoor = logic.lastDoor;
        heaven.logic = logic;
        heaven.hoyeon = Play.player().GetComponent<Hoyeon>();
        stage32_heaven2 heaven2 = stage<stage32_heaven2>(stageName.heaven2);
        heaven2.camera = camera;
        heaven2.hoyeon = heaven.hoyeon;
        return logic;
    }

    [Fact]
    public void heaven1BellsOnTheirFloorsOpenTheLastDoorToHeaven2()
    {
        heaven1Puzzle logic = null;
        Play.startAt(sceneName.heaven, stageName.heaven1, () => logic = heaven1(), "opening", "firstEnterHeaven2");
        Play.click("bell4");
        said(502);
        play();
        Assert.Equal(new[] { false, false, false, false }, logic.Switch);

        clickThrough("door1");
        Assert.Equal(2, logic.Heaven1Floor);
        Assert.Equal(new Vector3(20f, 200f + 145f, 0f), Play.player().transform.position);
        Assert.Equal(new Vector3(0f, 130f, 0f), logic.camera.transform.position);
        clickThrough("bell0");
        Assert.Equal(new[] { true, true, false, false }, logic.Switch);
        Assert.Equal(1, Play.find("bell0").GetComponent<AudioSource>().timesPlayed);
        Assert.Contains("setOn", logic.lastDoor.rings[1].GetComponent<Animator>().triggers);
        Assert.Equal("ring_off", logic.lastDoor.rings[2].GetComponent<Animator>().state);

        clickThrough("door4");
        clickThrough("bell3");
        clickThrough("door6");
        Assert.Equal(4, logic.Heaven1Floor);
        Assert.False(Play.trigger("doorOpen"));
        Play.click("bell4");
        PlayerLoop.run(2f);
        Assert.Equal("inEvent", Play.state());
        play();
        Assert.True(Play.trigger("doorOpen"));
        Assert.True(logic.lastDoor.isOpen);
        Assert.Equal("lastDoor_inOpen", logic.lastDoor.GetComponent<Animator>().state);
        Assert.Equal(1, logic.lastDoor.GetComponent<AudioSource>().timesPlayed);

        Play.click("lastDoor");
        PlayerLoop.run(6f);
        Assert.Equal(stageName.heaven2, Play.get<StageManager>().getCurrStageName());
        Assert.Empty(PlayerLoop.exceptions);
    }
}
