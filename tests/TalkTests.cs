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
        var shown = new System.Collections.Generic.HashSet<string>();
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
}
