/*
 * Checks the game's data tables against its scripts. One test builds every leaf event script,
 * loads each one's event and checks the event's name, its dialogue ids and unique event ids. The
 * other checks that every trigger used in an event condition or result exists, that each trigger
 * is set true by some event result, and that each literal name passed to getTriggerData in the
 * source exists. Both boot the game first so the managers hold their data.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void everyEventScriptGetsItsOwnEventWithItsDialogues()
    {
        Play.boot();
        // Keeps only leaf types: a type is dropped when another type derives directly from it, so
        // base classes are not built as events of their own.
        Type[] types = typeof(EventEditor).Assembly.GetTypes()
            .Where(t => typeof(EventEditor).IsAssignableFrom(t) && !t.IsAbstract)
            .Where(t => !typeof(EventEditor).Assembly.GetTypes().Any(sub => sub.BaseType == t))
            .Where(t => t != typeof(shrineOpenEvent))   // an empty script: no Start, no event
            .ToArray();
        // The GameObject constructor adds the script as a component; the short run gives the new
        // objects frames before the checks.
        EventEditor[] editors = types.Select(t => new GameObject(t.Name, t).GetComponent<EventEditor>()).ToArray();
        PlayerLoop.run(0.1f);

        var dialogueIds = Play.get<DialogueManager>().data.dataArray.Select(d => d.id).ToHashSet();
        foreach (EventEditor editor in editors)
        {
            editor.loadManagers();
            editor.loadEventData();
            Assert.True(editor.eventData != null, editor.GetType().Name + " has no event");
            Assert.Equal(editor.GetType().Name, editor.eventData.name);
            foreach (int id in editor.eventData.dialogueId.Concat(editor.eventData.randomDialogueId))
                Assert.True(dialogueIds.Contains(id), editor.eventData.name + " names a missing dialogue " + id);
        }
        // Every event script must have its own eventId: the distinct count must equal the number
        // of editors.
        Assert.Equal(editors.Length, editors.Select(e => e.eventId).Distinct().Count());
    }

    [Fact]
    public void everyTriggerTheCodeReadsExistsAndSomeEventSetsIt()
    {
        Play.boot();
        TriggerManager triggerManager = Play.get<TriggerManager>();
        EventData[] events = Play.get<EventManager>().data.dataArray;
        // Trigger ids that some event result sets to true.
        var set = events.SelectMany(e => e.results).Where(r => r.flag).Select(r => r.triggerId).ToHashSet();
        Assert.All(events.SelectMany(e => e.conditions.Concat(e.results)), c => Assert.NotNull(triggerManager.getTriggerData(c.triggerId)));
        Assert.All(triggerManager.getTriggerList(), t => Assert.Contains(t.id, set));

        // Walks four directories up from the test binary to src; the regex finds only literal
        // names, as in getTriggerData("name").
        string src = System.IO.Path.Combine(AppContext.BaseDirectory, "../../../../src");
        var read = System.IO.Directory.GetFiles(src, "*.cs", System.IO.SearchOption.AllDirectories)
            .SelectMany(f => System.Text.RegularExpressions.Regex.Matches(System.IO.File.ReadAllText(f), "getTriggerData\\(\"(\\w+)\"\\)"))
            .Select(m => m.Groups[1].Value).Distinct().ToArray();
        // Guards against a wrong path or regex finding nothing, which would let the next assert
        // pass on an empty list.
        Assert.True(read.Length > 30);
        Assert.All(read, name => Assert.True(triggerManager.getTriggerData(name) != null, name));
    }
}
