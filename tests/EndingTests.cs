/*
 * Plays the ending and the stage scripts that meet it: the heaven3 ending and credits, the pond
 * fish, the town bell, frog, terru, Chungwha's song and Hoyeon in town6. Each test starts through
 * Play.startAt at a stage, with a build callback that adds the objects the scene holds beside its
 * stages when it loads. Clicks, hovers and PlayerLoop.run then advance time. The asserts read
 * animator states and triggers, played sounds, spawned clones, dialogue text and the game state.
 * The fish tests set the random generator first, so the one-in-twenty draw is chosen rather than
 * left to chance.
 */
using UnityEngine;
using Xunit;

public class EndingTests
{
    // a scene object with its animator and script, as the scene holds it
    static T actor<T>(GameObject parent, string name) where T : MonoBehaviour, new()
    {
        // The Animator is added before the script.
        GameObject obj = BootScene.child(parent, name);
        obj.AddComponent<Animator>();
        return obj.AddComponent<T>();
    }

    // the ending cutscene prefab: thirteen scenes, each with the characters it plays
    static GameObject endingCutscene()
    {
        // scenes[i] holds scene i+1, so s[8] is scene9 with the three frogs and s[11] is scene12
        // with the cloud and Hoyeon on the dragon.
        GameObject prefab = BootScene.prefab("CutsceneEnding");
        CutsceneEnding cutscene = prefab.AddComponent<CutsceneEnding>();
        cutscene.cutsceneTerm = 140f;
        // The cutscene gets the effect manager's fade screen object.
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
        // The tail is a child of the tiger with its own Animator.
        cutscene.tiger.tail = BootScene.child(cutscene.tiger.gameObject, "tail");
        cutscene.tiger.tail.AddComponent<Animator>();
        cutscene.cloud = actor<Cloud>(s[11], "cloud");
        cutscene.hoyeon12 = actor<Hoyeon_onDragon>(s[11], "hoyeon12");
        return prefab;
    }

    static Frog frog(GameObject parent, string name)
    {
        // A collider for clicks, the frogSE sound and a sing prefab with its Animator and Sing
        // script.
        Frog frog = actor<Frog>(parent, name);
        frog.gameObject.AddComponent<BoxCollider2D>();
        BootScene.sound(frog.gameObject, "frogSE");
        frog.singObj = BootScene.prefab("sing");
        frog.singObj.AddComponent<Animator>();
        frog.singObj.AddComponent<Sing>();
        return frog;
    }

    static ending heaven3()
    {
        // Wires the ending into heaven3: the stage script gets the event and the player.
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
        // The game should be in its event at once. After 1.5 s, bgm 20 plays and the first line
        // shows. After the dialogues, the flower is shown and the event still runs.
        Play.startAt(sceneName.heaven, stageName.heaven3, () => heaven3(), "opening");
        Assert.Equal("inEvent", Play.state());
        PlayerLoop.run(1.5f);
        Assert.Equal(20, Play.get<EffectManager>().currBgm);
        Assert.StartsWith("Hoyeon: We made", Play.dialogue());
        Play.talkThrough(22f);
        Assert.True(Play.find("flower").activeSelf);
        Assert.Equal("inEvent", Play.state());

        // From here, the checkpoints follow the cutscene's timeline: bgm 23 and state inSystem
        // after 4 s, then ending1 and ending2, then the fish bubble.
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
        // The credits scroll is still moving here; 60 s later it rests at exactly -1700.
        Assert.True(Play.find("scroll").transform.localPosition.y > -1700f);
        PlayerLoop.run(60f);
        Assert.Equal(-1700f, Play.find("scroll").transform.localPosition.y);
        PlayerLoop.run(53f);
        Assert.NotNull(Play.find("ending3"));
        PlayerLoop.run(11f);
        // By the end, the ending UI and the cutscene clone are gone, the title is back and no bgm
        // plays.
        Assert.Null(Play.find("endingUI"));
        Assert.Null(Play.find("CutsceneEnding(Clone)"));
        Assert.NotNull(Play.find("titleUI"));
        Assert.Equal(0, Play.get<EffectManager>().currBgm);
        // Fails on any exception the game's scripts threw during the whole run.
        Play.noErrors();
    }

    [Fact]
    public void endingCoroutineLeavesPlayForTheEndingUI()
    {
        Play.startAt(sceneName.pond, stageName.pond2, null, "opening");
        GameManager gameManager = Play.get<GameManager>();
        // Starting endingCoroutine directly moves to inSystem at once and the menu button is no
        // longer found; after 4 s ending1 shows while the title stays away.
        gameManager.StartCoroutine(gameManager.endingCoroutine());
        Assert.Equal("inSystem", Play.state());
        Assert.Null(Play.find("menuButton"));
        PlayerLoop.run(4f);
        Assert.NotNull(Play.find("ending1"));
        Assert.Null(Play.find("titleUI"));
    }

    // the pond fish as pond1 holds it: its bubble, its bye event, their fx and sounds
    static helloFishEvent pondFish()
    {
        // The hello and bye events share one object, its bubble and the helloFishSE1 source.
        helloFishEvent fish = Play.eventObject<helloFishEvent>(stageName.pond1, "fish");
        bubble bubble = fish.gameObject.AddComponent<bubble>();
        byeFishEvent bye = fish.gameObject.AddComponent<byeFishEvent>();
        bye.hoyeon = Play.player();
        bye.bubble = bubble;
        fish.helloFish = BootScene.prefab("helloFish");
        bye.byeFish = BootScene.prefab("byeFish");
        bye.bird = BootScene.prefab("bird");
        fish.helloFishSE1 = bye.helloFishSE1 = BootScene.sound(fish.gameObject, "helloFishSE1");
        fish.helloFishSE2 = BootScene.sound(fish.gameObject, "helloFishSE2");
        bye.byeFishSE = BootScene.sound(fish.gameObject, "byeFishSE");
        return fish;
    }

    // the next draw of Random.Range(0, 20) is 0 (the fish dies) or not
    static void nextFishDraw(bool dies)
    {
        // Tries seeds from 0 upward, each with a fresh System.Random, until its first Next(0, 20)
        // is 0 exactly when dies is true; at one chance in twenty, dies=true scans about twenty
        // seeds on average.
        int seed = 0;
        while ((new System.Random(seed).Next(0, 20) == 0) != dies)
            seed++;
        UnityEngine.Random.generator = new System.Random(seed);
    }

    [Fact]
    public void clickingTheFishMakesItJumpAndSayARandomLine()
    {
        helloFishEvent fish = null;
        Play.startAt(sceneName.pond, stageName.pond1, () => fish = pondFish(), "opening");
        // A nonzero draw takes the hello path: SE1 and the fishStart trigger on click, then the
        // helloFish clone and a line.
        nextFishDraw(false);
        Play.click("fish");
        Assert.Equal("inEvent", Play.state());
        Assert.True(fish.helloFishSE1.isPlaying);
        Assert.Contains("fishStart", fish.GetComponent<Animator>().triggers);
        PlayerLoop.run(0.3f);
        Assert.NotNull(Play.find("helloFish(Clone)"));
        string line = Play.dialogue();
        // The line may still be typing, so a candidate only has to start with the shown text, and
        // more than six characters must be shown.
        Assert.Contains(new[] { "Fish: Blub!", "Hoyeon: Hello, little fish!", "Fish: Blub blub?" }, l => l.StartsWith(line) && line.Length > 6);

        // After 2.5 s more, SE2 plays, the dialogue is closed, play is back with the player idle
        // and fishDead stays unset.
        PlayerLoop.run(2.5f);
        Assert.True(fish.helloFishSE2.isPlaying);
        Assert.Null(Play.find("dialogueUI"));
        Assert.Equal("active", Play.state());
        Assert.Equal("Hoyeon_idle", Play.player().GetComponent<Animator>().state);
        Assert.False(Play.trigger("fishDead"));
    }

    [Fact]
    public void oneClickInTwentyTheFishSaysByeAndSetsFishDead()
    {
        helloFishEvent fish = null;
        Play.startAt(sceneName.pond, stageName.pond1, () => fish = pondFish(), "opening");
        Animator anim = fish.GetComponent<Animator>();
        // The bubble is on at load because fishDead is not set.
        Assert.True(anim.GetBool("isBubbleOn"));
        // A zero draw sets fishDead and turns the bubble off on the click itself, before any frame
        // runs; byeFish and the bird appear instead of helloFish.
        nextFishDraw(true);
        Play.click("fish");
        Assert.True(Play.trigger("fishDead"));
        Assert.False(anim.GetBool("isBubbleOn"));
        PlayerLoop.run(0.3f);
        Assert.NotNull(Play.find("byeFish(Clone)"));
        Assert.NotNull(Play.find("bird(Clone)"));
        Assert.Null(Play.find("helloFish(Clone)"));
        Assert.True(fish.GetComponent<byeFishEvent>().byeFishSE.isPlaying);
        Assert.StartsWith("Fish: Bl", Play.dialogue());
        PlayerLoop.run(2f);
        Assert.Contains("startAstonish", Play.player().GetComponent<Animator>().triggers);
        Assert.Equal("active", Play.state());
        Assert.False(anim.GetBool("isBubbleOn"));
    }

    [Fact]
    public void onceTheFishIsDeadTheBubbleStaysOutAndTheFishNoLongerAnswers()
    {
        helloFishEvent fish = null;
        // fishDead is set before load, so the bubble starts off. Even with a zero draw, the click
        // starts nothing: no byeFish and no SE1. Play.click still asserts that the object took the
        // click.
        Play.startAt(sceneName.pond, stageName.pond1, () => fish = pondFish(), "opening", "fishDead");
        Assert.False(fish.GetComponent<Animator>().GetBool("isBubbleOn"));
        nextFishDraw(true);
        Play.click("fish");
        PlayerLoop.run(1f);
        Assert.Equal("active", Play.state());
        Assert.Null(Play.find("byeFish(Clone)"));
        Assert.False(fish.helloFishSE1.isPlaying);
    }

    // a note that a bell or a frog sends out
    static GameObject singPrefab()
    {
        GameObject sing = BootScene.prefab("sing");
        sing.AddComponent<Animator>();
        sing.AddComponent<Sing>();
        return sing;
    }

    // the bell of town10, with its talk before the ring
    static Bell townBell()
    {
        // The talk event and the Bell share one object with the singSE sound.
        talkBellBeforeRing talk = Play.eventObject<talkBellBeforeRing>(stageName.town10, "bell");
        Bell bell = talk.gameObject.AddComponent<Bell>();
        BootScene.sound(bell.gameObject, "singSE");
        bell.singObj = singPrefab();
        return bell;
    }

    [Fact]
    public void afterBellRingTheBellRingsAndANoteAppears()
    {
        Bell bell = null;
        // With bellRing set, the click plays bell_ring with no dialogue. The sound and the note
        // appear by 0.3 s, and the note is gone by 0.9 s.
        Play.startAt(sceneName.town, stageName.town10, () => bell = townBell(), "opening", "bellRing");
        Play.click("bell");
        Assert.Equal("bell_ring", bell.GetComponent<Animator>().state);
        PlayerLoop.run(0.3f);
        Assert.True(bell.GetComponent<AudioSource>().isPlaying);
        Assert.NotNull(Play.find("sing(Clone)"));
        Assert.Null(Play.dialogue());
        PlayerLoop.run(0.6f);
        Assert.Null(Play.find("sing(Clone)"));
        Assert.Equal("active", Play.state());
    }

    [Fact]
    public void beforeBellRingTheBellOnlyTalks()
    {
        Bell bell = null;
        Play.startAt(sceneName.town, stageName.town10, () => bell = townBell(), "opening");
        Play.click("bell");
        PlayerLoop.run(0.5f);
        Assert.StartsWith("Hoyeon: An", Play.dialogue());
        // A null state means the bell's Animator was never played.
        Assert.Null(bell.GetComponent<Animator>().state);
        Assert.Null(Play.find("sing(Clone)"));
        Play.talkThrough();
        Assert.Equal("active", Play.state());
    }

    [Fact]
    public void theFrogSingsANoteWhenClicked()
    {
        Frog frog = null;
        // The frog plays frog_sing on click; its sound and note come by 0.5 s and the note is gone
        // by 1 s.
        Play.startAt(sceneName.town, stageName.town8_2, () => frog = EndingTests.frog(Play.find("town8_2"), "frog"), "opening");
        Play.click("frog");
        Assert.Equal("frog_sing", frog.GetComponent<Animator>().state);
        PlayerLoop.run(0.5f);
        Assert.True(frog.GetComponent<AudioSource>().isPlaying);
        Assert.NotNull(Play.find("sing(Clone)"));
        PlayerLoop.run(0.5f);
        Assert.Null(Play.find("sing(Clone)"));
    }

    [Fact]
    public void terruWinksAndShowsTheClickableCursor()
    {
        terru terru = null;
        Play.startAt(sceneName.town, stageName.town2_gallery, () =>
        {
            terru = actor<terru>(Play.find("town2_gallery"), "terru");
            terru.gameObject.AddComponent<BoxCollider2D>();
        }, "opening");
        // Hovering over a clickable object sets the "clickable" cursor; hover(null) puts back
        // "common".
        PlayerLoop.hover(Play.find("terru"));
        Assert.Equal("clickable", Cursor.current.name);
        Play.click("terru");
        Assert.Equal("terru_wink", terru.GetComponent<Animator>().state);
        PlayerLoop.hover(null);
        Assert.Equal("common", Cursor.current.name);
    }

    [Fact]
    public void chungwhaPlaysTheDragonSongNoteByNote()
    {
        Play.startAt(sceneName.town, stageName.town8, () =>
        {
            talkChunghwaNeedMusic chungwha = Play.eventObject<talkChunghwaNeedMusic>(stageName.town8, "chungwha");
            chungwha.gameObject.AddComponent<Chungwha>().chulwhaObj = actor<Chulwha>(Play.find("town8"), "chulwha").gameObject;
            BootScene.sound(chungwha.gameObject, "dragonSongSE");
            chungwha.dragonSong = BootScene.prefab("dragonSong");
            dragonSong song = chungwha.dragonSong.AddComponent<dragonSong>();
            song.dragonSong1 = BootScene.prefab("note1");
            song.dragonSong2 = BootScene.prefab("note2");
            song.dragonSong3 = BootScene.prefab("note3");
            song.dragonSong4 = BootScene.prefab("note4");
            song.dragonSong5 = BootScene.prefab("note5");
        }, "opening", "needDragon");
        Play.click("chungwha");
        Assert.True(Play.find("chungwha").GetComponent<AudioSource>().isPlaying);
        PlayerLoop.run(0.1f);
        Assert.NotNull(Play.find("note1(Clone)"));
        Assert.Null(Play.find("note2(Clone)"));
        Assert.StartsWith("Chungwha: ", Play.dialogue());
        PlayerLoop.run(2.5f);
        Assert.NotNull(Play.find("note5(Clone)"));
        PlayerLoop.run(0.5f);
        Assert.Null(Play.find("dragonSong(Clone)"));
        Play.talkThrough();
        Assert.Equal("active", Play.state());
    }

    [Fact]
    public void hoyeonInTown6PausesPlayWhileSheAnswers()
    {
        Play.startAt(sceneName.town, stageName.town6, () =>
        {
            Hoyeon_town6 hoyeon = actor<Hoyeon_town6>(Play.find("town6"), "hoyeonTown6");
            hoyeon.gameObject.AddComponent<BoxCollider2D>();
        }, "opening");
        PlayerLoop.hover(Play.find("hoyeonTown6"));
        Assert.Equal("clickable", Cursor.current.name);
        Play.click("hoyeonTown6");
        // The click pauses play in inSystem and makes Hoyeon not clickable while she answers; both
        // come back after 1.6 s.
        Assert.Equal("inSystem", Play.state());
        Assert.Equal("hoyeon_town6_interact", Play.find("hoyeonTown6").GetComponent<Animator>().state);
        Assert.False(PlayerLoop.clickable(Play.find("hoyeonTown6")));
        PlayerLoop.run(1.6f);
        Assert.Equal("active", Play.state());
        Assert.True(PlayerLoop.clickable(Play.find("hoyeonTown6")));
    }
}
