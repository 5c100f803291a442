using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TalkTests
{
    // an event object with its character script, as the stage's scene holds it
    static T talker<T, C>(stageName stage, string name) where T : EventEditor, new() where C : MonoBehaviour, new()
    {
        T e = Play.eventObject<T>(stage, name);
        e.gameObject.AddComponent<C>();
        return e;
    }

    // what the game's own scripts threw (the stages whose inspector fields this test leaves empty aside)
    static void noErrors() =>
        Assert.Empty(PlayerLoop.exceptions.Where(e => !typeof(stageEditor).IsAssignableFrom(e.TargetSite?.DeclaringType)));

    static string anim(string name) => Play.find(name).GetComponent<Animator>().state;

    [Fact]
    public void plainTalkShowsItsLineThenBothIdleAndPlayResumes()
    {
        Play.startAt(sceneName.forest, stageName.forest6, () => talker<talkCloudEvent, Cloud>(stageName.forest6, "cloud"), "opening", "firstTalkCloud");
        Play.click("cloud");
        PlayerLoop.run(1f);
        Assert.Equal("inDialogue", Play.state());
        Assert.Equal("cloudGod_talk", anim("cloud"));
        Assert.Equal("Hoyeon_stand", anim("Hoyeon"));
        PlayerLoop.pressKey();
        Assert.Equal("Cloud: I drift wherever the wind takes me.", Play.dialogue());
        PlayerLoop.run(0.5f);
        PlayerLoop.pressKey();
        PlayerLoop.run(2f);
        Assert.Null(Play.find("dialogueUI"));
        Assert.Equal("active", Play.state());
        Assert.Equal("cloudGod_idle", anim("cloud"));
        Assert.Equal("Hoyeon_idle", anim("Hoyeon"));
        noErrors();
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
        var lines = new[] { 187, 188, 189, 231 }.Select(id => dialogueManager.getDialogueStack(id)[0]).Select(l => l.speaker + ": " + l.text).ToList();
        var shown = new HashSet<string>();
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
        noErrors();
    }

    [Fact]
    public void helloFishShowsARandomLineThatEndsByItself()
    {
        helloFishEvent fish = null;
        Play.startAt(sceneName.pond, stageName.pond2, () =>
        {
            fish = Play.eventObject<helloFishEvent>(stageName.pond2, "bubble");
            fish.gameObject.AddComponent<bubble>();
            fish.gameObject.AddComponent<byeFishEvent>();
            fish.helloFish = BootScene.prefab("helloFish");
            fish.helloFishSE1 = BootScene.sound(fish.gameObject, "helloFishSE1");
            fish.helloFishSE2 = BootScene.sound(fish.gameObject, "helloFishSE2");
        }, "opening");
        UnityEngine.Random.generator = new System.Random(2);
        Play.click("bubble");
        PlayerLoop.run(0.5f);
        Assert.Equal("inEvent", Play.state());
        PlayerLoop.run(1.5f);
        Assert.Contains(Play.dialogue(), new[] { "Fish: Blub!", "Hoyeon: Hello, little fish!", "Fish: Blub blub?" });
        Assert.NotNull(Play.find("helloFish(Clone)"));
        Assert.True(fish.helloFishSE2.isPlaying);
        PlayerLoop.run(3f);
        Assert.Null(Play.find("dialogueUI"));
        Assert.Equal("active", Play.state());
        Assert.Equal("Hoyeon_idle", anim("Hoyeon"));
        noErrors();
    }

    // clicks the object and keys through what comes, as a player reads it: each line, and each [image]
    static List<string> talk(string name)
    {
        var seen = new List<string>();
        Play.click(name);
        for (float t = 0; t < 90f && Play.state() != "active"; t += 0.5f)
        {
            PlayerLoop.run(0.5f);
            GameObject image = Play.find("imageUI");
            string now = image != null ? "[" + image.GetComponentsInChildren<ItemImage>().First().itemName + "]" : Play.dialogue();
            if (now == null)
                continue;
            PlayerLoop.pressKey();
            if (image == null)
                now = Play.dialogue();
            if (now != null && seen.LastOrDefault() != now)
                seen.Add(now);
        }
        PlayerLoop.run(1f);
        return seen;
    }

    static GameObject stage(stageName name) => Scenes.find(GameObject.FindGameObjectWithTag("stageObject"), name.ToString());

    [Fact]
    public void theConditionsPickTheRabbitsTalkAndItsResultsMoveTheChainOn()
    {
        Play.startAt(sceneName.forest, stageName.forest6, () =>
        {
            GameObject rabbit = talker<firstTalkRabbitEvent, Rabbit>(stageName.forest6, "rabbit").gameObject;
            rabbit.AddComponent<talkRabbitBeforeSockEvent>().hoyeon = Play.player();
            rabbit.AddComponent<talkRabbitAfterSockEvent>().hoyeon = Play.player();
        }, "opening");
        Assert.Equal("Hoyeon: Eek! A rabbit jumped out... and it's growling at me!", talk("rabbit").FirstOrDefault());
        Assert.True(Play.trigger("firstTalkRabbit"));
        Assert.Equal("Hoyeon: Look, Rabbit, it's only a flower. I won't hurt you.", talk("rabbit").FirstOrDefault());
        Assert.Equal("Hoyeon: Look, Rabbit, it's only a flower. I won't hurt you.", talk("rabbit").FirstOrDefault());

        Play.get<TriggerManager>().getTriggerData("firstTalkSock").flag = true;
        Assert.Equal("Hoyeon: Rabbit, the Sock told me about you.", talk("rabbit").FirstOrDefault());
        Assert.True(Play.trigger("talkRabbitAfterSock"));
        Assert.Null(talk("rabbit").FirstOrDefault());
        Assert.Equal("active", Play.state());
        Assert.Equal("rabbit_idle", anim("rabbit"));
        noErrors();
    }

    [Fact]
    public void cheonchuTalksFirstThenActivatesThenTalksOn()
    {
        GameObject moveDark1 = null;
        Play.startAt(sceneName.forest, stageName.forest11, () =>
        {
            stage(stageName.forest11).GetComponent<stage24_forest11>().lineObj = BootScene.child(Play.player(), "line");
            GameObject cheonchu = talker<firstTalkCheonchu, Cheonchu>(stageName.forest11, "cheonchu").gameObject;
            BootScene.sound(cheonchu, "magicSE");
            cheonchuActivation activation = cheonchu.AddComponent<cheonchuActivation>();
            activation.hoyeon = Play.player();
            activation.move_dark1Obj = moveDark1 = BootScene.child(Play.player(), "move_dark1", false);
            cheonchu.AddComponent<talkCheonChu>().hoyeon = Play.player();
        }, "opening");
        Assert.Equal("Cheonchu: Welcome, child. I am Cheonchu, keeper of this lake.", talk("cheonchu").First());
        Assert.True(Play.trigger("firstTalkCheonchu"));
        Assert.False(moveDark1.activeSelf);

        talk("cheonchu");
        Assert.True(Play.trigger("cheonchuActivate"));
        Assert.True(moveDark1.activeSelf);
        Assert.True(Play.find("cheonchu").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("Cheonchu: The way to the darkness is open. Be brave.", talk("cheonchu").First());
        Assert.Equal("Cheonchu: The way to the darkness is open. Be brave.", talk("cheonchu").First());
        Assert.Equal("cheonchu_idle", anim("cheonchu"));
        noErrors();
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
        Assert.Equal(8, seen.Count);
        Assert.Equal("[key]", seen[5]);
        Assert.Equal("Hoyeon: Carp! Do you hear it? The frogs are singing!", seen[0]);
        Assert.Equal("Hoyeon: Thank you, Carp! Now I can open the shrine.", seen[7]);
        Assert.True(Play.trigger("getKey"));
        Assert.Null(Play.find("imageUI"));
        Assert.Equal(1f / 2f, Play.get<EffectManager>().bgmSource.volume, 2);
        Assert.Equal("active", Play.state());
        noErrors();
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
            stage(stageName.forest6).GetComponent<stage9_forest6>().cloudObj = cloud;
        }, "opening", "getCloud");
        List<string> seen = talk("sock");
        Assert.Equal(new[] { "[cloud]", "[bell]" }, seen.Where(s => s.StartsWith("[")));
        Assert.Equal(1, seen.IndexOf("[cloud]"));
        Assert.Equal(9, seen.Count);
        Assert.True(Play.trigger("getBell"));
        Assert.True(cloud.activeSelf);
        Assert.True(Play.find("sock").GetComponent<AudioSource>().isPlaying);
        Assert.Equal("DrSock_idle", anim("sock"));
        noErrors();
    }

    [Fact]
    public void aPortraitShowsItsCaptionUntilAKey()
    {
        Play.startAt(sceneName.town, stageName.town2_gallery, () =>
            Play.eventObject<talkPortrait>(stageName.town2_gallery, "painting").portraitName = "portrait", "opening");
        Play.click("painting");
        PlayerLoop.run(1f);
        Assert.Equal("inSystem", Play.state());
        Assert.Equal("portrait", Play.find("imageUI").GetComponentsInChildren<ItemImage>().Single().itemName);
        Assert.Equal("< Portrait >", Play.find("portraitName").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("A portrait hangs in the gallery.", Play.find("portraitText").GetComponent<UnityEngine.UI.Text>().text);
        PlayerLoop.pressKey();
        Assert.NotNull(Play.find("imageUI"));
        PlayerLoop.run(1f);
        PlayerLoop.pressKey();
        Assert.Null(Play.find("imageUI"));
        Assert.Null(Play.find("portraitName"));
        PlayerLoop.run(1f);
        Assert.Equal("active", Play.state());
        Assert.Equal("Hoyeon_idle", anim("Hoyeon"));
        noErrors();
    }
}
