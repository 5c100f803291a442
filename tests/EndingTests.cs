using UnityEngine;
using Xunit;

public class EndingTests
{
    // a scene object with its animator and script, as the scene holds it
    static T actor<T>(GameObject parent, string name) where T : MonoBehaviour, new()
    {
        GameObject obj = BootScene.child(parent, name);
        obj.AddComponent<Animator>();
        return obj.AddComponent<T>();
    }

    // the ending cutscene prefab: thirteen scenes, each with the characters it plays
    static GameObject endingCutscene()
    {
        GameObject prefab = BootScene.prefab("CutsceneEnding");
        CutsceneEnding cutscene = prefab.AddComponent<CutsceneEnding>();
        cutscene.cutsceneTerm = 140f;
        cutscene.fadeScreenObj = Play.get<EffectManager>().getFadeScreen().gameObject;
        cutscene.scenes = new GameObject[13];
        for (int i = 0; i < 13; i++)
            cutscene.scenes[i] = BootScene.child(prefab, "scene" + (i + 1), false);
        GameObject[] s = cutscene.scenes;
        cutscene.hoyeon1 = actor<Hoyeon>(s[0], "hoyeon1");
        cutscene.bubble = actor<endingBubble>(s[0], "bubble");
        cutscene.helloFish = BootScene.prefab("helloFish");
        cutscene.byeFish = BootScene.prefab("byeFish");
        cutscene.peach = BootScene.child(s[1], "peach");
        cutscene.hoyeon3 = actor<Hoyeon>(s[2], "hoyeon3");
        cutscene.rabbit = actor<RabbitEnding>(s[2], "rabbit");
        cutscene.crane = actor<Crane_town3>(s[3], "crane");
        cutscene.hoyeon6 = actor<Hoyeon>(s[5], "hoyeon6");
        cutscene.sock = BootScene.prefab("sock");
        cutscene.hoyeon7 = actor<Hoyeon>(s[6], "hoyeon7");
        cutscene.cheonchu = actor<Cheonchu>(s[6], "cheonchu");
        cutscene.fog = BootScene.child(s[6], "fog");
        cutscene.frog1 = frog(s[8], "frog1");
        cutscene.frog2 = frog(s[8], "frog2");
        cutscene.frog3 = frog(s[8], "frog3");
        cutscene.tiger = actor<Tiger>(s[9], "tiger");
        cutscene.tiger.tail = BootScene.child(cutscene.tiger.gameObject, "tail");
        cutscene.tiger.tail.AddComponent<Animator>();
        cutscene.cloud = actor<Cloud>(s[11], "cloud");
        cutscene.hoyeon12 = actor<Hoyeon_onDragon>(s[11], "hoyeon12");
        return prefab;
    }

    static Frog frog(GameObject parent, string name)
    {
        Frog frog = actor<Frog>(parent, name);
        frog.gameObject.AddComponent<BoxCollider2D>();
        BootScene.sound(frog.gameObject, "frogSE");
        frog.singObj = BootScene.prefab("sing");
        frog.singObj.AddComponent<Animator>();
        frog.singObj.AddComponent<Sing>();
        return frog;
    }

    internal static ending heaven3()
    {
        ending ending = Play.eventObject<ending>(stageName.heaven3, "ending");
        ending.flowerObj = BootScene.child(ending.gameObject, "flower", false);
        ending.cutsceneObj = endingCutscene();
        stage33_heaven3 stage = Play.find("heaven3").GetComponent<stage33_heaven3>();
        stage.endingEvent = ending;
        stage.hoyeon = Play.player().GetComponent<Hoyeon>();
        return ending;
    }

    [Fact]
    public void enteringHeaven3PlaysTheEndingThenTheCreditsThenTheTitle()
    {
        Play.startAt(sceneName.heaven, stageName.heaven3, () => heaven3(), "opening");
        Assert.Equal("inEvent", Play.state());
        PlayerLoop.run(1.5f);
        Assert.Equal(20, Play.get<EffectManager>().currBgm);
        Assert.StartsWith("Hoyeon: We made", Play.dialogue());
        Play.talkThrough(22f);
        Assert.True(Play.find("flower").activeSelf);
        Assert.Equal("inEvent", Play.state());

        PlayerLoop.run(4f);
        Assert.Equal(23, Play.get<EffectManager>().currBgm);
        Assert.NotNull(Play.find("CutsceneEnding(Clone)"));
        Assert.Equal("inSystem", Play.state());
        PlayerLoop.run(4f);
        Assert.NotNull(Play.find("ending1"));
        PlayerLoop.run(7f);
        Assert.NotNull(Play.find("ending2"));
        PlayerLoop.run(10f);
        Assert.Equal("helloFish_start", Play.find("bubble").GetComponent<Animator>().state);
        Assert.True(Play.find("scroll").transform.localPosition.y > -1700f);
        PlayerLoop.run(60f);
        Assert.Equal(-1700f, Play.find("scroll").transform.localPosition.y);
        PlayerLoop.run(53f);
        Assert.NotNull(Play.find("ending3"));
        PlayerLoop.run(11f);
        Assert.Null(Play.find("endingUI"));
        Assert.Null(Play.find("CutsceneEnding(Clone)"));
        Assert.NotNull(Play.find("titleUI"));
        Assert.Equal(0, Play.get<EffectManager>().currBgm);
        Assert.Empty(PlayerLoop.exceptions);
    }
}
