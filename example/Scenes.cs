// The host's part: the loader of the five scenes, as their Unity scene files would hold them:
// a stageObject with one child per stage (tagged "stage", its stage script and StageName), the player
// object, and pond1's opening event. Other stage content is not held here.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds a scene's objects in code when load is called with a scene name: the player, one child
/// per stage from the stages table, and the extra objects a few stages need.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Lists the stages of each scene in the order their objects are created. Each script type must
    /// be stageEditor or derive from it, since load reads stageEditor from every stage object.
    /// Entries that name stageEditor itself get stageBgmIdx -1 in load.
    /// </summary>
    public static readonly Dictionary<sceneName, (stageName stage, Type script)[]> stages = new Dictionary<sceneName, (stageName, Type)[]>
    {
        [sceneName.pond] = new[] { (stageName.pond1, typeof(stage1_pond1)), (stageName.pond2, typeof(stage2_pond2)), (stageName.pond3, typeof(stage3_pond3)) },
        [sceneName.forest] = new[] {
            (stageName.forest1, typeof(stage4_forest1)), (stageName.forest2, typeof(stage5_forest2)), (stageName.forest3, typeof(stage6_forest3)),
            (stageName.forest4, typeof(stage7_forest4)), (stageName.forest5, typeof(stage8_forest5)), (stageName.forest6, typeof(stage9_forest6)),
            (stageName.forest7, typeof(stage10_forest7)), (stageName.forest8, typeof(stage11_forest8)), (stageName.forest9, typeof(stage23_forest9)),
            (stageName.forest10, typeof(stage24_forest10)), (stageName.forest11, typeof(stage24_forest11)), (stageName.forest2_2, typeof(stage26_forest2_2)),
            (stageName.forest3_2, typeof(stage25_forest3_2)), (stageName.forest2town, typeof(stageEditor)) },
        [sceneName.town] = new[] {
            (stageName.town1, typeof(stage12_town1)), (stageName.town2_1, typeof(stage13_town2_1)), (stageName.town2_2, typeof(stage13_town2)),
            (stageName.town3, typeof(stage14_town3)), (stageName.town4, typeof(stage15_town4)), (stageName.town5, typeof(stage16_town5)),
            (stageName.town6, typeof(stage17_town6)), (stageName.town7, typeof(stage18_town7)), (stageName.town8, typeof(stage19_town8)),
            (stageName.town8_2, typeof(stage20_town8_2)), (stageName.town9, typeof(stage21_town9)), (stageName.town10, typeof(stage22_town10)),
            (stageName.town2_gallery, typeof(stage37_town2_gallery)), (stageName.town2forest, typeof(stageEditor)) },
        [sceneName.darkness] = new[] {
            (stageName.darkness1, typeof(stage27_darkness1)), (stageName.darkness2, typeof(stage28_dark2)), (stageName.darkness3, typeof(stage28_dark3)),
            (stageName.darkness4, typeof(stage29_dark4)), (stageName.darkness5, typeof(stage30_dark5)), (stageName.darkness6, typeof(stage34_dark6)),
            (stageName.darkness7, typeof(stage35_dark7)), (stageName.darkness8, typeof(stage36_dark8)) },
        [sceneName.heaven] = new[] {
            (stageName.heaven1, typeof(stage31_heaven1)), (stageName.heaven1_2, typeof(stage31_heaven1_2)), (stageName.heaven2, typeof(stage32_heaven2)),
            (stageName.heaven3, typeof(stage33_heaven3)) },
    };

    //씬이 불릴 때마다 테스트가 추가로 오브젝트를 놓을 수 있음
    public static Action<sceneName> onLoaded;

    public static void load(string scene)
    {
        // Enum.Parse is case-sensitive here and throws for a name that is not a sceneName. A valid
        // name with no entry in stages makes the lookup below throw KeyNotFoundException.
        sceneName name = Enum.Parse<sceneName>(scene);
        // A new stageObject is made on each call, holding the player first and then every stage.
        GameObject stageObject = new GameObject("stageObject");
        stageObject.tag = "stageObject";

        GameObject player = BootScene.child(stageObject, "Hoyeon");
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        Hoyeon hoyeon = player.AddComponent<Hoyeon>();
        hoyeon.pickUp = BootScene.sound(player, "pickUp");
        hoyeon.magic = BootScene.sound(player, "magic");

        foreach ((stageName stage, Type script) in stages[name])
        {
            // The script goes in through child's components list, so it is on the object from
            // creation. Each stage object is named after its enum value, which is how find locates
            // pond1, town9 and town10 below.
            GameObject stageObj = BootScene.child(stageObject, stage.ToString(), true, script);
            stageObj.tag = "stage";
            // GetComponent finds the stage script as a stageEditor. A script not derived from
            // stageEditor would leave editor null and throw on the next line.
            stageEditor editor = stageObj.GetComponent<stageEditor>();
            editor.StageName = stage;
            if (script == typeof(stageEditor))
                editor.stageBgmIdx = -1;
        }

        if (name == sceneName.pond)
            buildOpening(find(stageObject, "pond1"), player);
        if (name == sceneName.town)
        {
            // town9 and town10 each get their own magpie parents, built under that stage and
            // assigned to its script's parentObj.
            find(stageObject, "town9").GetComponent<stage21_town9>().parentObj = buildMagpieParents(find(stageObject, "town9"));
            find(stageObject, "town10").GetComponent<stage22_town10>().parentObj = buildMagpieParents(find(stageObject, "town10"));
        }

        // Called last, so a handler sees the finished scene. With no handler attached, the ?.
        // skips the call.
        onLoaded?.Invoke(name);
    }

    /// <summary>
    /// Adds the opening event under pond1, tagged event, with its own sound source and the player
    /// reference. Its cutscene object is stored under the inactive prefab holder with a cutscene
    /// term of 9.
    /// </summary>
    static void buildOpening(GameObject pond1, GameObject player)
    {
        GameObject opening = BootScene.child(pond1, "opening");
        opening.tag = "event";
        BootScene.sound(opening, "openingSE");
        openingEvent openingEvent = opening.AddComponent<openingEvent>();
        openingEvent.hoyeon = player;
        openingEvent.cutsceneObj = BootScene.prefab("openingCutscene");
        openingEvent.cutsceneObj.AddComponent<CutsceneEffect>().cutsceneTerm = 9f;
    }

    //town9, town10 의 Start 가 찾는 까치 부모
    static GameObject buildMagpieParents(GameObject stage)
    {
        // Creates a magpieParent child with a MagpieParent script whose mom and dad children each
        // carry an Animator.
        GameObject parentObj = BootScene.child(stage, "magpieParent");
        MagpieParent parent = parentObj.AddComponent<MagpieParent>();
        parent.mom = BootScene.child(parentObj, "mom");
        parent.mom.AddComponent<Animator>();
        parent.dad = BootScene.child(parentObj, "dad");
        parent.dad.AddComponent<Animator>();
        return parentObj;
    }

    /// <summary>
    /// Searches only the direct children of parent and returns the first whose name matches
    /// exactly, or null when none does. Deeper objects are not found.
    /// </summary>
    public static GameObject find(GameObject parent, string name)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.gameObject.name == name)
                return child.gameObject;
        }
        return null;
    }
}
