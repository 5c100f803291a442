/*
 * Drives the game from its title screen through booting, the typed-command console, a new game,
 * save and load slots, the in-game menu and the credits. Each test starts with Play.boot or
 * Play.startAt. It then clicks named objects and advances simulated time with PlayerLoop.run
 * before asserting on found objects, state strings, triggers and manager fields. Calling
 * Play.boot(keepData: true) between a write and a check is how the volume and load tests show that
 * saved data outlives a fresh boot.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void bootShowsTheTitleWithTheSavedVolumes()
    {
        Play.boot();
        // Saves volumes 5 and 1 before rebooting with keepData, so the later BgmVol and SEVol
        // checks can only pass if the values come back from saved system data.
        Play.get<SaveLoadManager>().saveSystemData(5, 1);
        Play.boot(keepData: true);
        Assert.NotNull(Play.find("titleUI"));
        Assert.Equal("inSystem", Play.state());
        Assert.Equal(5, Play.get<EffectManager>().BgmVol);
        Assert.Equal(1, Play.get<EffectManager>().SEVol);
        Assert.True(Play.get<EffectManager>().bgmSource.isPlaying);
    }

    [Fact]
    public void typedCommandsPlayAndAWaitWithoutSecondsShowsTheCommands()
    {
        Play.boot();
        // The real console writer is kept and put back in finally, so a failing Main still leaves
        // later tests writing to the real console.
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        // Scripted input: a click, a bare wait, a wait with a word, a timed wait, then quit. The
        // asserts look for the command list, the pond scene line and a final bye.
        System.Console.SetIn(new StringReader("click start\nwait\nwait soon\nwait 27\nquit\n"));
        try { Program.Main(new string[0]); }
        finally { System.Console.SetOut(console); }
        Assert.Contains("commands: click NAME", output.ToString());
        Assert.Contains("scene pond, stage pond1", output.ToString());
        Assert.EndsWith("bye", output.ToString().Trim());
    }

    [Fact]
    public void newGamePlaysTheOpeningThenPlayBeginsAtPond1()
    {
        Play.boot();
        Play.click("start");
        // 25 simulated seconds lets the opening run. The opening trigger is still unset after it
        // and becomes set only once the dialogue has been talked through.
        PlayerLoop.run(25f);
        Assert.Null(Play.find("titleUI"));
        Assert.Equal(stageName.pond1, Play.get<StageManager>().getCurrStageName());
        Assert.False(Play.trigger("opening"));

        PlayerLoop.run(2f);
        Assert.Contains("Hoyeon: ", Play.dialogue());
        Play.talkThrough();
        PlayerLoop.run(3f);
        Assert.Equal("active", Play.state());
        Assert.True(Play.trigger("opening"));
        // Once play is active after the opening, the current track index is expected to be 2.
        Assert.Equal(2, Play.get<EffectManager>().currBgm);
        Assert.True(Play.get<EffectManager>().bgmSource.isPlaying);
        Assert.NotNull(Play.find("menuButton"));
    }

    [Fact]
    public void saveWritesTheSlotAndShowsItsDate()
    {
        Play.startAt(sceneName.forest, stageName.forest6, null, "opening");
        Play.click("menuButton");
        Play.click("save");
        Play.click("saveSlot2");
        // Clicking the second slot is expected to write save2.hyd under the persistent data path.
        Assert.True(File.Exists(Application.persistentDataPath + "/save2.hyd"));
        string date = Play.get<UIManager>().parseDate(System.DateTime.Now);
        // The same formatted date must appear on the save slot and on the matching load button,
        // while the unused first slot keeps its dashed placeholder.
        Assert.Equal(date, Play.find("saveSlot2").GetComponent<SaveButtonUI>().dateText.text);
        Assert.Equal(date, Play.get<UIManager>().loadUIObj.GetComponent<LoadUI>().loadButton2.GetComponent<SaveButtonUI>().dateText.text);
        Assert.Equal("----.--.--", Play.find("saveSlot1").GetComponent<SaveButtonUI>().dateText.text);
    }

    [Fact]
    public void loadBringsBackTheSavedStageAndTriggers()
    {
        Play.startAt(sceneName.forest, stageName.forest6, null, "opening", "firstEnterForest");
        Play.get<SaveLoadManager>().saveGame(2);
        Play.boot(keepData: true);
        Play.click("load");
        // Slot 1 was never saved, so clicking it must leave the title up and start no fade.
        Play.click("loadSlot1");
        PlayerLoop.run(2f);
        Assert.NotNull(Play.find("titleUI"));
        Assert.Null(Play.find("fadeUI"));

        // Slot 2 holds the forest6 save, and its triggers must come back with it; fishDead was
        // never set, so it must stay false.
        Play.click("loadSlot2");
        PlayerLoop.run(10f);
        Assert.Null(Play.find("titleUI"));
        Assert.Equal(sceneName.forest, Play.get<SceneControlManager>().currSceneName);
        Assert.Equal(stageName.forest6, Play.get<StageManager>().getCurrStageName());
        Assert.True(Play.trigger("firstEnterForest"));
        Assert.False(Play.trigger("fishDead"));
        Assert.Equal("active", Play.state());
    }

    [Fact]
    public void menuResumeSavesTheVolumesAndTitleGoesBack()
    {
        Play.startAt(sceneName.forest, stageName.forest6, null, "opening");
        Play.click("menuButton");
        Assert.Equal("inSystem", Play.state());
        Play.click("bgmLeft");
        Play.click("resume");
        Assert.Equal("active", Play.state());
        Assert.Null(Play.find("inMenuUI"));
        // One bgmLeft click followed by resume must leave a saved bgm volume of 2, read straight
        // from system data.
        Assert.Equal(2, Play.get<SaveLoadManager>().loadSystemData().bgmVol);

        Play.click("menuButton");
        Play.click("toTitle");
        PlayerLoop.run(3f);
        Assert.NotNull(Play.find("titleUI"));
        Assert.Null(Play.find("inMenuUI"));
        // Going back to the title is expected to reset the current track index to 0.
        Assert.Equal(0, Play.get<EffectManager>().currBgm);
    }

    [Fact]
    public void creditsOpenAndCloseAndExitQuits()
    {
        Play.boot();
        Play.click("credit");
        Assert.NotNull(Play.find("creditUI"));
        Play.click("creditBack");
        Assert.Null(Play.find("creditUI"));
        Play.click("exit");
        // Clicking exit sets the loop's quit flag, with no scene change needed.
        Assert.True(PlayerLoop.quit);
    }
}
