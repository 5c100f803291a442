/*
 * Exercises talk events one stage at a time. Each test calls Play.startAt with a setup callback
 * and a list of triggers to start set. The callback attaches event and character scripts to stage
 * objects and wires their fields. The talk helper clicks an object and records each distinct line
 * or image shown until the state is active again. untilChoice keys through lines until a choice
 * clone appears and returns the last line it read. The asserts check lines, triggers, animator
 * states, stage changes and music, and each test ends with Play.noErrors.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TalkTests
{
    // an event object with its character script, as the stage's scene holds it
    static T talker<T, C>(stageName stage, string name) where T : EventEditor, new() where C : MonoBehaviour, new()
    {
        // The character script C is added after the event T is fetched, so both scripts sit on the
        // same GameObject.
        T e = Play.eventObject<T>(stage, name);
        e.gameObject.AddComponent<C>();
        return e;
    }

    /// <summary>
    /// Returns the state string of the named object's Animator, such as "cloudGod_idle".
    /// </summary>
    static string anim(string name) => Play.find(name).GetComponent<Animator>().state;

    // clicks the object and keys through what comes, as a player reads it: each line, and each [image]
    static List<string> talk(string name)
    {
        var seen = new List<string>();
        Play.click(name);
        // Polls every half second for at most 90 simulated seconds and stops as soon as the state
        // is active again; the cap ends a talk that never finishes.
        for (float t = 0; t < 90f && Play.state() != "active"; t += 0.5f)
        {
            PlayerLoop.run(0.5f);
            GameObject image = Play.find("imageUI");
            // An open image UI wins over dialogue. Its first ItemImage name is recorded in
            // brackets, so a peach image is recorded as "[peach]".
            string now = image != null ? "[" + image.GetComponentsInChildren<ItemImage>().First().itemName + "]" : Play.dialogue();
            // If neither an image nor a line is up yet, no key is pressed on this step.
            if (now == null)
                continue;
            PlayerLoop.pressKey();
            // For dialogue, the line is read again after the key press, so what gets recorded is
            // the text left showing after the key. An image keeps the name read before the key.
            if (image == null)
                now = Play.dialogue();
            // Back-to-back repeats are dropped, so a line that stays up across several polls
            // counts once. The same line can still be recorded again after a different one.
            if (now != null && seen.LastOrDefault() != now)
                seen.Add(now);
        }
        // One more second lets the return to active settle before the caller asserts.
        PlayerLoop.run(1f);
        return seen;
    }

    // clicks the object and keys through its lines until its choice is up; the last line
    static string untilChoice(string name)
    {
        string line = null;
        Play.click(name);
        // Gives up after 20 simulated seconds without a choice clone; the assert below then fails
        // the test.
        for (float t = 0; t < 20f && Play.find("choice(Clone)") == null; t += 0.5f)
        {
            PlayerLoop.run(0.5f);
            if (Play.dialogue() != null)
            {
                PlayerLoop.pressKey();
                // The ?? keeps the last line read when the key leaves no dialogue showing, so the
                // returned line is the question shown just before the choice.
                line = Play.dialogue() ?? line;
            }
        }
        Assert.NotNull(Play.find("choice(Clone)"));
        return line;
    }

    [Fact]
    public void plainTalkShowsItsLineThenBothIdleAndPlayResumes()
    {
        Play.startAt(sceneName.forest, stageName.forest6, () => talker<talkCloudEvent, Cloud>(stageName.forest6, "cloud"), "opening", "firstTalkCloud");
        // Hovering the talkable object must switch the cursor to the one named "clickable".
        PlayerLoop.hover(Play.find("cloud"));
        Assert.Equal("clickable", Cursor.current.name);
        Play.click("cloud");
        PlayerLoop.run(1f);
        Assert.Equal("inDialogue", Play.state());
        // A click on the cloud during dialogue must be refused.
        Assert.False(PlayerLoop.click(Play.find("cloud")));
        Assert.Equal("cloudGod_talk", anim("cloud"));
        Assert.Equal("Hoyeon_stand", anim("Hoyeon"));
        PlayerLoop.pressKey();
        Assert.Equal("Cloud: I drift wherever the wind takes me.", Play.dialogue());
        PlayerLoop.run(0.5f);
        // The second key closes the line. Two seconds later the dialogue UI is gone and both
        // characters are back to idle.
        PlayerLoop.pressKey();
        PlayerLoop.run(2f);
        Assert.Null(Play.find("dialogueUI"));
        Assert.Equal("active", Play.state());
        Assert.Equal("cloudGod_idle", anim("cloud"));
        Assert.Equal("Hoyeon_idle", anim("Hoyeon"));
        Play.noErrors();
    }

    [Fact]
    public void randomTalkShowsOneOfItsLines()
    {
        Play.startAt(sceneName.town, stageName.town3, () =>
        {
            talkCarp carp = talker<talkCarp, Carp>(stageName.town3, "carp");
            carp.gameObject.AddComponent<talkCarp_2>().hoyeon = Play.player();
            carp.GetComponent<Carp>().tailObj = BootScene.child(carp.gameObject, "tail");
            carp.GetComponent<Carp>().tailObj.AddComponent<Animator>();
        }, "opening", "carpOver");
        DialogueManager dialogueManager = Play.get<DialogueManager>();
        // Builds "speaker: text" from the first entry of dialogue stacks 187, 188, 189 and 231,
        // the same form Play.dialogue returns. This is the set the carp may pick from.
        var lines = new[] { 187, 188, 189, 231 }.Select(id => dialogueManager.getDialogueStack(id)[0]).Select(l => l.speaker + ": " + l.text).ToList();
        var shown = new HashSet<string>();
        // Six talks. Each shown line must be in the set, and more than one distinct line must
        // appear, so a fixed pick would fail.
        for (int i = 0; i < 6; i++)
        {
            Play.click("carp");
            PlayerLoop.run(1f);
            PlayerLoop.pressKey();
            shown.Add(Play.dialogue());
            Play.talkThrough();
            PlayerLoop.run(1f);
            Assert.Equal("active", Play.state());
        }
        Assert.Subset(lines.ToHashSet(), shown);
        Assert.True(shown.Count > 1);
        Assert.Equal("carp_idle", anim("carp"));
        Play.noErrors();
    }

    [Fact]
    public void theConditionsPickTheRabbitsTalkAndItsResultsMoveTheChainOn()
    {
        Play.startAt(sceneName.forest, stageName.forest5, () =>
        {
            GameObject rabbit = talker<firstTalkRabbitEvent, Rabbit>(stageName.forest5, "rabbit").gameObject;
            Play.stage<stage8_forest5>(stageName.forest5).rabbit = rabbit.GetComponent<Rabbit>();
            rabbit.AddComponent<talkRabbitBeforeSockEvent>().hoyeon = Play.player();
            rabbit.AddComponent<talkRabbitAfterSockEvent>().hoyeon = Play.player();
        }, "opening");
        // The first talk plays the first-meeting line and sets firstTalkRabbit. With that set, the
        // next two talks must both give the before-sock line.
        Assert.Equal("Hoyeon: Eek! A rabbit jumped out... and it's growling at me!", talk("rabbit").FirstOrDefault());
        Assert.True(Play.trigger("firstTalkRabbit"));
        Assert.Equal("Hoyeon: Look, Rabbit, it's only a flower. I won't hurt you.", talk("rabbit").FirstOrDefault());
        Assert.Equal("Hoyeon: Look, Rabbit, it's only a flower. I won't hurt you.", talk("rabbit").FirstOrDefault());

        // The firstTalkSock flag is set directly on the trigger data, which switches the rabbit to
        // its after-sock talk.
        Play.get<TriggerManager>().getTriggerData("firstTalkSock").flag = true;
        Assert.Equal("Hoyeon: Rabbit, the Sock told me about you.", talk("rabbit").FirstOrDefault());
        Assert.True(Play.trigger("talkRabbitAfterSock"));
        // After talkRabbitAfterSock is set, clicking the rabbit records no line at all, and play
        // stays active.
        Assert.Null(talk("rabbit").FirstOrDefault());
        Assert.Equal("active", Play.state());
        Assert.Equal("rabbit_idle", anim("rabbit"));
        Play.noErrors();
    }

    [Fact]
    public void cheonchuTalksFirstThenActivatesThenTalksOn()
    {
        GameObject moveDark1 = null;
        Play.startAt(sceneName.forest, stageName.forest11, () =>
        {
            Play.stage<stage24_forest11>(stageName.forest11).lineObj = BootScene.child(Play.player(), "line");
            GameObject cheonchu = talker<firstTalkCheonchu, Cheonchu>(stageName.forest11, "cheonchu").gameObject;
            BootScene.sound(cheonchu, "magicSE");
            cheonchuActivation activation = cheonchu.AddComponent<cheonchuActivation>();
            activation.hoyeon = Play.player();
            activation.move_dark1Obj = moveDark1 = BootScene.child(Play.player(), "move_dark1", false);
            cheonchu.AddComponent<talkCheonChu>().hoyeon = Play.player();
        }, "opening");
        Assert.Equal("Cheonchu: Welcome, child. I am Cheonchu, keeper of this lake.", talk("cheonchu").First());
        Assert.True(Play.trigger("firstTalkCheonchu"));
        // The dark path object starts inactive and stays so through the first talk; only the
        // second talk, which sets cheonchuActivate, turns it on and plays the magic sound.
        Assert.False(moveDark1.activeSelf);

        talk("cheonchu");
        Assert.True(Play.trigger("cheonchuActivate"));
        Assert.True(moveDark1.activeSelf);
        Assert.True(Play.find("cheonchu").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("Cheonchu: The way to the darkness is open. Be brave.", talk("cheonchu").First());
        // Later talks repeat the same line, so the activation does not run again.
        Assert.Equal("Cheonchu: The way to the darkness is open. Be brave.", talk("cheonchu").First());
        Assert.Equal("cheonchu_idle", anim("cheonchu"));
        Play.noErrors();
    }

    [Fact]
    public void getKeyShowsTheKeyImageAndAKeyLetsTheTalkGoOn()
    {
        Play.startAt(sceneName.town, stageName.town3, () =>
        {
            getKey carp = talker<getKey, Carp>(stageName.town3, "carp");
            carp.GetComponent<Carp>().tailObj = BootScene.child(carp.gameObject, "tail");
            carp.GetComponent<Carp>().tailObj.AddComponent<Animator>();
            carp.carpServantObj = BootScene.prefab("carpServant");
            carp.carpServantObj.AddComponent<Animator>();
            carp.carpServantObj.AddComponent<CarpServant>();
        }, "opening", "getMusic");
        List<string> seen = talk("carp");
        // Eight recorded entries with the key image sixth, between the lines before and after it.
        Assert.Equal(8, seen.Count);
        Assert.Equal("[key]", seen[5]);
        Assert.Equal("Hoyeon: Carp! Do you hear it? The frogs are singing!", seen[0]);
        Assert.Equal("Hoyeon: Thank you, Carp! Now I can open the shrine.", seen[7]);
        Assert.True(Play.trigger("getKey"));
        Assert.Null(Play.find("imageUI"));
        // After the talk, the music source volume is expected to be 0.5, to two decimal places.
        Assert.Equal(1f / 2f, Play.get<EffectManager>().bgmSource.volume, 2);
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void theSockShowsTheCloudThenTheBellAndTheBellIsGot()
    {
        GameObject cloud = null;
        Play.startAt(sceneName.forest, stageName.forest6, () =>
        {
            talkSockGetBellEvent sock = talker<talkSockGetBellEvent, Sock>(stageName.forest6, "sock");
            BootScene.sound(sock.gameObject, "getBellSE");
            sock.cloudObj = cloud = BootScene.child(Play.player(), "cloud", false);
            Play.stage<stage9_forest6>(stageName.forest6).cloudObj = cloud;
        }, "opening", "getCloud");
        List<string> seen = talk("sock");
        // Exactly two images, cloud then bell, with the cloud second of nine entries overall.
        Assert.Equal(new[] { "[cloud]", "[bell]" }, seen.Where(s => s.StartsWith("[")));
        Assert.Equal(1, seen.IndexOf("[cloud]"));
        Assert.Equal(9, seen.Count);
        Assert.True(Play.trigger("getBell"));
        // The cloud object, created inactive, must be active after the talk, and the bell sound
        // must be playing.
        Assert.True(cloud.activeSelf);
        Assert.True(Play.find("sock").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("DrSock_idle", anim("sock"));
        Play.noErrors();
    }

    [Fact]
    public void aPortraitShowsItsCaptionUntilAKey()
    {
        Play.startAt(sceneName.town, stageName.town2_gallery, () =>
            Play.eventObject<talkPortrait>(stageName.town2_gallery, "painting").portraitName = "portrait", "opening");
        Play.click("painting");
        PlayerLoop.run(1f);
        // While the portrait is up, the state is inSystem rather than inDialogue, and the caption
        // comes from the portrait's name.
        Assert.Equal("inSystem", Play.state());
        Assert.Equal("portrait", Play.find("imageUI").GetComponentsInChildren<ItemImage>().Single().itemName);
        Assert.Equal("< Portrait >", Play.find("portraitName").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("A portrait hangs in the gallery.", Play.find("portraitText").GetComponent<UnityEngine.UI.Text>().text);
        PlayerLoop.pressKey();
        // The first key press leaves the image open; only a key after another second closes both
        // the image and the caption.
        Assert.NotNull(Play.find("imageUI"));
        PlayerLoop.run(1f);
        PlayerLoop.pressKey();
        Assert.Null(Play.find("imageUI"));
        Assert.Null(Play.find("portraitName"));
        PlayerLoop.run(1f);
        Assert.Equal("active", Play.state());
        Assert.Equal("Hoyeon_idle", anim("Hoyeon"));
        Play.noErrors();
    }

    [Fact]
    public void theRabbitsNoGivesPlayBackAndYesRidesToTown1()
    {
        talkRabbitEvent talk = null;
        Play.startAt(sceneName.forest, stageName.forest5, () =>
        {
            // The callback returns early whenever the forest5 stage object isn't found, so the
            // wiring below happens only when it is present.
            if (Play.stage<Transform>(stageName.forest5) == null)
                return;
            talk = talker<talkRabbitEvent, Rabbit>(stageName.forest5, "rabbit");
            Play.stage<stage8_forest5>(stageName.forest5).rabbit = talk.GetComponent<Rabbit>();
            talk.choiceUIObj = Play.choicePrefab("yes", "no");
            talk.cutsceneObj = Play.cutscenePrefab(6f);
            talk.cutsceneObj2 = Play.cutscenePrefab(6f);
        }, "opening", "firstTalkRabbit", "rabbitActivate");
        Assert.Equal("Rabbit: Shall I take you to the town? (Yes / No)", untilChoice("rabbit"));
        // The clone on screen must be the talk event's own choiceUI, so the yes and no clicks
        // reach that event.
        Assert.Same(Play.find("choice(Clone)"), talk.choiceUI.gameObject);
        Play.click("no");
        PlayerLoop.run(1f);
        // Answering no removes the choice and gives play back on forest5 with no cutscene.
        Assert.Null(Play.find("choice(Clone)"));
        Assert.Equal("active", Play.state());

        untilChoice("rabbit");
        Play.click("yes");
        PlayerLoop.run(3f);
        Assert.NotNull(Play.find("cutscene(Clone)"));
        // Three seconds after yes, the cutscene clone is up and the track index is 8; twelve more
        // seconds end on town1.
        Assert.Equal(8, Play.get<EffectManager>().currBgm);
        PlayerLoop.run(12f);
        Assert.Equal(sceneName.town, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal(stageName.town1, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        // After the ride, no object named rabbit can be found.
        Assert.Null(Play.find("rabbit"));
        Play.noErrors();
    }

    [Fact]
    public void theDragonsThreeWayChoiceStaysOrFliesToItsStage()
    {
        Play.startAt(sceneName.forest, stageName.forest7, () =>
        {
            // Each dragon gets a three-button choice whose button names are the answers clicked
            // below.
            talker<talkDragonForest7, Hoyeon_onDragon>(stageName.forest7, "dragon7").choiceUIObj = Play.choicePrefab("up", "down", "stay");
            talker<talkDragonForest8, Hoyeon_onDragon>(stageName.forest8, "dragon8").choiceUIObj = Play.choicePrefab("forest7", "forest4", "stay");
        }, "opening");
        Assert.Equal("Dragon: Where shall we fly? (Up to the clouds / Down to the forest / Stay here)", untilChoice("dragon7"));
        // "stay" closes the choice and keeps the stage at forest7.
        Play.click("stay");
        PlayerLoop.run(1f);
        Assert.Equal("active", Play.state());
        Assert.Equal(stageName.forest7, Play.get<StageManager>().getCurrStageName());

        untilChoice("dragon7");
        Play.click("up");
        PlayerLoop.run(8f);
        Assert.Equal(stageName.forest8, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());

        untilChoice("dragon8");
        // From forest8, dragon8's "forest4" button flies to forest4, not back to forest7.
        Play.click("forest4");
        PlayerLoop.run(8f);
        Assert.Equal(stageName.forest4, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void theDragonTakesThePeachThenYesRidesToForest7()
    {
        Play.startAt(sceneName.forest, stageName.forest4, () =>
        {
            GameObject dragon = talker<givePeachDragonEvent, Dragon>(stageName.forest4, "dragon").gameObject;
            talkDragonAfterPeachEvent ride = dragon.AddComponent<talkDragonAfterPeachEvent>();
            ride.hoyeon = Play.player();
            ride.choiceUIObj = Play.choicePrefab("yes", "no");
            ride.cutsceneObj = Play.cutscenePrefab(5f);
        }, "opening", "firstTalkDragon", "getPeach");
        List<string> seen = talk("dragon");
        // The peach image comes before the line about it, and the whole talk has four entries.
        Assert.Equal("[peach]", seen[0]);
        Assert.Equal("Hoyeon: Here, Dragon! I brought you a peach.", seen[1]);
        Assert.Equal(4, seen.Count);
        Assert.True(Play.trigger("givePeachDragon"));
        Assert.Equal("active", Play.state());

        // With givePeachDragon now set, the next click leads to the ride question.
        Assert.Equal("Dragon: Shall we fly up into the sky? (Yes / No)", untilChoice("dragon"));
        Play.click("yes");
        PlayerLoop.run(3f);
        Assert.NotNull(Play.find("cutscene(Clone)"));
        // Track 5 plays during the ride cutscene.
        Assert.Equal(5, Play.get<EffectManager>().currBgm);
        PlayerLoop.run(12f);
        Assert.Equal(stageName.forest7, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void theThreadBottlesYesLeadsBackToForest11()
    {
        Play.startAt(sceneName.darkness, stageName.darkness6, () =>
        {
            // The callback wires forest11's line object whenever that stage is found, and the
            // bottle's choice otherwise.
            if (Play.stage<Transform>(stageName.forest11) != null)
                Play.stage<stage24_forest11>(stageName.forest11).lineObj = BootScene.child(Play.player(), "line");
            else
                Play.eventObject<talkThreadBottle>(stageName.darkness6, "bottle").choiceUIObj = Play.choicePrefab("yes", "no");
        }, "opening");
        Assert.Equal("Hoyeon: A bottle with a glowing thread. Follow it back to the forest? (Yes / No)", untilChoice("bottle"));
        Play.click("yes");
        PlayerLoop.run(12f);
        Assert.Equal(sceneName.forest, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal(stageName.forest11, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void theLastChoicesYesGoesToHeaven3AndTheEndingBegins()
    {
        Play.startAt(sceneName.heaven, stageName.heaven2, () =>
        {
            stage32_heaven2 heaven2 = Play.stage<stage32_heaven2>(stageName.heaven2);
            heaven2.camera = BootScene.child(Play.player(), "camera");
            heaven2.hoyeon = Play.player().GetComponent<Hoyeon>();
            stage33_heaven3 heaven3 = Play.stage<stage33_heaven3>(stageName.heaven3);
            heaven3.hoyeon = heaven2.hoyeon;
            ending ending = Play.eventObject<ending>(stageName.heaven3, "ending");
            ending.cutsceneObj = Play.cutscenePrefab(5f);
            ending.flowerObj = BootScene.child(Play.player(), "flower", false);
            heaven3.endingEvent = ending;
            Play.eventObject<lastChoice>(stageName.heaven2, "flowerBed").choiceUIObj = Play.choicePrefab("yes", "no");
        }, "opening", "firstEnterHeaven2", "thirdTalkRabbit1Heaven", "talkRabbit2Heaven", "talkRabbit3Heaven");
        Assert.Equal("Hoyeon: Shall I plant my flower here, forever? (Yes / No)", untilChoice("flowerBed"));
        Play.click("no");
        PlayerLoop.run(1f);
        Assert.Equal("active", Play.state());
        // Saying no keeps the blossom idle animation and leaves heaven2 active.
        Assert.Equal("Hoyeon_blossom_idle", anim("Hoyeon"));

        untilChoice("flowerBed");
        Play.click("yes");
        PlayerLoop.run(12f);
        Assert.Equal(stageName.heaven3, Play.get<StageManager>().getCurrStageName());
        // Yes moves to heaven3 with track 20 and the blossom stand animation, which marks the
        // ending's start.
        Assert.Equal(20, Play.get<EffectManager>().currBgm);
        Assert.Equal("Hoyeon_blossom_stand", anim("Hoyeon"));
        Play.noErrors();
    }

    [Fact]
    public void theTownMapTalksOrOpensTheGalleryFromItsStageManager()
    {
        Play.startAt(sceneName.town, stageName.town2_1, () => Play.eventObject<town2Artifact3>(stageName.town2_1, "map"), "opening");
        // A fixed seed makes the map's random picks repeat the same way on every run.
        UnityEngine.Random.generator = new System.Random(5);
        List<string> lines = new List<string>();
        // Talks up to ten times, stopping once a talk has moved the stage off town2_1.
        for (int i = 0; i < 10 && Play.get<StageManager>().getCurrStageName() == stageName.town2_1; i++)
        {
            lines.AddRange(talk("map"));
            PlayerLoop.run(4f);
        }
        Assert.Equal(stageName.town2_gallery, Play.get<StageManager>().getCurrStageName());
        // The expected entry begins with ": ", so this map line is shown with an empty speaker.
        Assert.Contains(": A faded map of the town. A gallery door is drawn on it.", lines);
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void deathSendsHoyeonBackToDarkness6()
    {
        Play.startAt(sceneName.darkness, stageName.darkness7, () => Play.eventObject<talkDeath>(stageName.darkness7, "death"), "opening", "fifthTalkDeath");
        // With fifthTalkDeath already set, Death says exactly one line, and four seconds later the
        // stage is darkness6.
        Assert.Equal("Death: Go now, child of the flower.", talk("death").Single());
        PlayerLoop.run(4f);
        Assert.Equal(stageName.darkness6, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void theTownRabbitJoinsWhenTownLoadsAndYesRidesBackToForest5()
    {
        Play.startAt(sceneName.town, stageName.town1, () =>
        {
            // When the town1 stage object isn't found, a forest rabbit with an Animator and a
            // Rabbit is placed in forest5 instead, and the callback returns.
            if (Play.stage<Transform>(stageName.town1) == null)
            {
                GameObject rabbit = Play.place(stageName.forest5, "forestRabbit");
                rabbit.AddComponent<Animator>();
                Play.stage<stage8_forest5>(stageName.forest5).rabbit = rabbit.AddComponent<Rabbit>();
                return;
            }
            talkRabbitTown1 talk = talker<talkRabbitTown1, Rabbit_town>(stageName.town1, "rabbit");
            talk.choiceUIObj = Play.choicePrefab("yes", "no");
            talk.cutsceneObj = Play.cutscenePrefab(6f);
        }, "opening", "rabbitActivate");
        // Checked right after startup as well, so errors during the town load fail the test before
        // any talk.
        Play.noErrors();
        Assert.Equal("Rabbit: Shall I take you back to the forest? (Yes / No)", untilChoice("rabbit"));
        Play.click("yes");
        PlayerLoop.run(20f);
        Assert.Equal(sceneName.forest, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal(stageName.forest5, Play.get<StageManager>().getCurrStageName());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }

    [Fact]
    public void thePeachIsPickedWithAFadeAndItsImage()
    {
        Play.startAt(sceneName.forest, stageName.forest6, () => Play.eventObject<getPeachEvent>(stageName.forest6, "peach"), "opening", "peachOnGround");
        List<string> seen = talk("peach");
        // Exactly one line, then the peach image, with nothing else recorded.
        Assert.Equal(new[] { "Hoyeon: A peach fell on the ground! I'll take it.", "[peach]" }, seen);
        Assert.True(Play.trigger("getPeach"));
        // After pickup, the peach object no longer has a SpriteRenderer, though the object itself
        // is still found.
        Assert.Null(Play.find("peach").GetComponent<SpriteRenderer>());
        Assert.Equal("active", Play.state());
        Play.noErrors();
    }
}
