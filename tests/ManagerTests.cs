/*
 * Drives the managers directly at pond2 after a loaded game. The tests cover the dialogue stack
 * and its key handling, the auto-ending dialogue, the six volume steps and how they reach the
 * audio sources, and how event conditions and results work with the trigger flags. Each test first
 * opens an event or the menu, as the game does before these calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ManagerTests
{
    [Fact]
    public void dialogueStackShowsLineByLineAndOnlyAFreshKeyMovesOn()
    {
        Play.startAt(sceneName.pond, stageName.pond2, null, "opening");
        GameManager gameManager = Play.get<GameManager>();
        DialogueManager dialogueManager = Play.get<DialogueManager>();
        // Takes the first dialogue id with at least two lines, so moving to the second line can be
        // checked.
        int id = dialogueManager.data.dataArray.GroupBy(d => d.id).First(g => g.Count() >= 2).Key;
        var lines = dialogueManager.getDialogueStack(id);

        // The dialogue runs inside an event: the state is inEvent before it starts and again once
        // it ends.
        Assert.True(gameManager.setGameStartEvent());
        gameManager.StartCoroutine(dialogueManager.showDialogueStackCoroutine(id));
        PlayerLoop.run(0.3f);
        Assert.Equal("inDialogue", Play.state());
        // After 0.3 s, the first line is still typing, so it does not yet equal the full text.
        Assert.NotEqual(lines[0].speaker + ": " + lines[0].text, Play.dialogue());

        // A key completes the typing line at once; with no further key, it stays for 2 s without
        // moving on.
        PlayerLoop.pressKey();
        Assert.Equal(lines[0].speaker + ": " + lines[0].text, Play.dialogue());
        PlayerLoop.run(2f);
        Assert.Equal(lines[0].speaker + ": " + lines[0].text, Play.dialogue());

        PlayerLoop.pressKey();
        PlayerLoop.run(8f);
        Assert.Equal(lines[1].speaker + ": " + lines[1].text, Play.dialogue());
        // One key a line for the rest of the lines; after the last, the dialogue box is gone.
        for (int i = 1; i < lines.Count; i++)
        {
            PlayerLoop.pressKey();
            PlayerLoop.run(8f);
        }
        Assert.Null(Play.find("dialogueUI"));
        Assert.Equal("inEvent", Play.state());
    }

    [Fact]
    public void autoEndDialogueMovesOnByItselfAndLeavesTheStateAlone()
    {
        Play.startAt(sceneName.pond, stageName.pond2, null, "opening");
        GameManager gameManager = Play.get<GameManager>();
        DialogueManager dialogueManager = Play.get<DialogueManager>();
        Assert.True(gameManager.setGameStartEvent());
        gameManager.StartCoroutine(dialogueManager.showDialogueAutoEndCoroutine(1, 1f));
        PlayerLoop.run(0.5f);
        Assert.NotNull(Play.find("dialogueUI"));
        // Unlike the stack, this dialogue leaves the state at inEvent and closes by itself within
        // 15 s.
        Assert.Equal("inEvent", Play.state());
        PlayerLoop.run(15f);
        Assert.Null(Play.find("dialogueUI"));
    }

    [Fact]
    public void volumeStepsReachTheBgmAndThePlayedSE()
    {
        Play.startAt(sceneName.pond, stageName.pond2, null, "opening");
        EffectManager effectManager = Play.get<EffectManager>();
        Play.click("menuButton");
        // One click each way gives 4 and 2. While the menu is open, the bgm plays at its step
        // scaled by duckRate, 4/6 × duckRate.
        Play.click("bgmRight");
        Play.click("seLeft");
        Assert.Equal(4, effectManager.BgmVol);
        Assert.Equal(2, effectManager.SEVol);
        Assert.Equal(4 / 6f * effectManager.duckRate, effectManager.bgmSource.volume, 3);

        Play.click("resume");
        // Resume removes the duck: 4/6 ≈ 0.667. The SE step reaches a played sound as 2/6 ≈ 0.333.
        Assert.Equal(4 / 6f, effectManager.bgmSource.volume, 3);
        effectManager.playMoveStageSE();
        Assert.True(effectManager.moveStageSE.isPlaying);
        Assert.Equal(2 / 6f, effectManager.moveStageSE.volume, 3);
    }

    [Fact]
    public void volumeStaysWithinItsSixSteps()
    {
        Play.startAt(sceneName.pond, stageName.pond2, null, "opening");
        Play.click("menuButton");
        // Eight clicks each way run past both ends: the steps hold at 6 and 0, bar 6 shows and SE
        // bar 1 is no longer found.
        for (int i = 0; i < 8; i++)
        {
            Play.click("bgmRight");
            Play.click("seLeft");
        }
        Assert.Equal(6, Play.get<EffectManager>().BgmVol);
        Assert.Equal(0, Play.get<EffectManager>().SEVol);
        Assert.True(Play.find("bgmBar6").activeSelf);
        Assert.Null(Play.find("seBar1"));
    }

    [Fact]
    public void conditionsDecideTheStartAndResultsSetTheTriggers()
    {
        EventEditor rabbit = null;
        Play.startAt(sceneName.forest, stageName.forest6, () =>
        {
            rabbit = Play.place(stageName.forest6, "rabbit").AddComponent<firstTalkRabbitEvent>();
            rabbit.hoyeon = Play.player();
        }, "opening");
        TriggerManager triggerManager = Play.get<TriggerManager>();
        ConditionData condition = rabbit.eventData.conditions[0];

        // The first start condition is set against its flag, then to match it, so
        // checkStartCondition fails and then passes.
        triggerManager.getTriggerData(condition.triggerId).flag = !condition.flag;
        Assert.False(rabbit.checkStartCondition());
        triggerManager.getTriggerData(condition.triggerId).flag = condition.flag;
        Assert.True(rabbit.checkStartCondition());

        // Writing the results sets each result trigger to its flag, after which the start
        // condition fails, so the event would not start again.
        rabbit.setResultCondition();
        foreach (ConditionData result in rabbit.eventData.results)
            Assert.Equal(result.flag, triggerManager.getTriggerData(result.triggerId).flag);
        Assert.False(rabbit.checkStartCondition());
    }
}
