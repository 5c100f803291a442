using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the example joins it: the boot scene, the scene loader, clicks and keys.
public static class Play
{
    /// <summary>
    /// The GameManager object of the latest boot. get reads its components from here.
    /// </summary>
    public static GameObject gm;

    // the game's static fields as a new process has them, put back at each boot
    static readonly List<(FieldInfo field, object value)> statics = typeof(GameManager).Assembly.GetTypes()
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsInitOnly && !f.IsLiteral)
        .Select(f => (f, f.GetValue(null))).ToList();

    // a new boot; with keepData, on the saves and settings of the boot before
    public static GameObject boot(bool keepData = false)
    {
        // Each boot gets its own random folder under the temp path, so saves and settings never
        // carry over between tests. keepData reuses the path of the boot before.
        if (!keepData)
            System.Environment.SetEnvironmentVariable("HOYEON_DATA_PATH", Path.Combine(Path.GetTempPath(), "hoyeon-tests", Path.GetRandomFileName()));
        // Seed 1 makes the game's random draws repeat from run to run.
        UnityEngine.Random.generator = new System.Random(1);
        Debug.quiet = true;
        // Clears the build hook of the previous test before the new boot loads any scene.
        Scenes.onLoaded = null;
        // The snapshot is taken once, when the class first loads. Putting it back before every
        // boot keeps static flags, such as those of blockMoveStage, from leaking between tests.
        // Readonly and const fields are left out of it.
        foreach (var (field, value) in statics)
            field.SetValue(null, value);
        gm = Program.boot();
        return gm;
    }

    // a saved game at this stage, loaded as the title's load window does, with these triggers set;
    // build adds what the scene holds beside its stages, when it loads
    public static GameObject startAt(sceneName scene, stageName stage, System.Action build, params string[] triggers)
    {
        boot();
        // build runs every time onLoaded fires. The loaded scene it is given goes unused.
        if (build != null)
            Scenes.onLoaded = s => build();
        TriggerManager triggerManager = get<TriggerManager>();
        // Reset first, so that only the triggers listed here are set.
        triggerManager.resetTriggerData();
        foreach (string name in triggers)
            triggerManager.getTriggerData(name).flag = true;
        get<UIManager>().titleUIObj.SetActive(false);
        get<GameManager>().StartCoroutine(get<GameManager>().loadGameCoroutine(new SaveData(scene, stage, triggerManager.getTriggerList())));
        // Six seconds of play let the load coroutine finish before the test goes on.
        PlayerLoop.run(6f);
        return gm;
    }

    public static T get<T>() => gm.GetComponent<T>();

    // nothing the game's scripts ran threw
    public static void noErrors() => Assert.True(PlayerLoop.exceptions.Count == 0, string.Join("\n", PlayerLoop.exceptions));

    /// <summary>
    /// gameState is private, so it is read by reflection and compared by its enum name.
    /// </summary>
    public static string state() =>
        typeof(GameManager).GetField("gameState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(get<GameManager>()).ToString();

    public static bool trigger(string name) => get<TriggerManager>().getTriggerData(name).flag;

    public static GameObject find(string name) => PlayerLoop.find(name);

    public static void click(string name) => Assert.True(PlayerLoop.click(find(name)), "nothing to click: " + name);

    public static string dialogue()
    {
        GameObject box = find("dialogueUI");
        // Null with no box open. Otherwise "speaker: text", the same form the tests build from the
        // data rows.
        return box == null ? null : box.GetComponent<NameUI>().nameText.text + ": " + box.GetComponent<DialogueUI>().dialogueText.text;
    }

    // keys through every line of the dialogues that come, until the game is back in play
    public static void talkThrough(float seconds = 60f)
    {
        // Half-second steps, stopping once the state is active or the time runs out. A key is
        // pressed only while a dialogue or image box is open.
        for (float t = 0; t < seconds && state() != "active"; t += 0.5f)
        {
            PlayerLoop.run(0.5f);
            if (find("dialogueUI") != null || find("imageUI") != null)
                PlayerLoop.pressKey();
        }
    }

    // an object of a stage, as the scene would hold it
    public static GameObject place(stageName stage, string name, string tag = "event")
    {
        GameObject obj = BootScene.child(Scenes.find(GameObject.FindGameObjectWithTag("stageObject"), stage.ToString()), name);
        obj.tag = tag;
        return obj;
    }

    public static GameObject player() => find("Hoyeon");

    // a stage of the loaded scene, active or not
    public static T stage<T>(stageName name)
    {
        GameObject stage = Scenes.find(GameObject.FindGameObjectWithTag("stageObject"), name.ToString());
        // default when the loaded scene holds no stage of that name.
        return stage == null ? default : stage.GetComponent<T>();
    }

    // an event of a stage as the scene holds it: its collider, animator and sprite, the player
    public static T eventObject<T>(stageName stage, string name) where T : EventEditor, new()
    {
        GameObject obj = place(stage, name);
        obj.AddComponent<BoxCollider2D>();
        obj.AddComponent<Animator>();
        obj.AddComponent<SpriteRenderer>();
        T e = obj.AddComponent<T>();
        e.hoyeon = player();
        return e;
    }

    // a choice prefab: a ChoiceUI with a button a choice, each with its collider and buttonPos
    public static GameObject choicePrefab(params string[] choices)
    {
        GameObject prefab = BootScene.prefab("choice");
        ChoiceUI choiceUI = prefab.AddComponent<ChoiceUI>();
        for (int i = 0; i < choices.Length; i++)
        {
            GameObject button = BootScene.child(prefab, choices[i]);
            button.AddComponent<BoxCollider2D>();
            button.AddComponent<Animator>();
            ChoiceButtonUI choiceButton = button.AddComponent<ChoiceButtonUI>();
            choiceButton.choiceUI = choiceUI;
            // buttonPos follows the order the choices are given in, starting at 0.
            choiceButton.buttonPos = i;
        }
        return prefab;
    }

    public static GameObject cutscenePrefab(float term)
    {
        GameObject prefab = BootScene.prefab("cutscene");
        prefab.AddComponent<CutsceneEffect>().cutsceneTerm = term;
        return prefab;
    }
}
