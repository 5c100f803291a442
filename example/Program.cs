// The host's part: what the Unity player does for this game. It boots the game, loads scenes through
// Scenes.load, reads typed commands (click NAME, hover NAME, key, wait SECONDS, quit), one a line,
// and after each prints a short text view of the game.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static GameObject boot()
    {
        // Order matters: the loop is reset before the boot scene is built, the prefabs are kept
        // across scene loads, and Scenes.load is registered before any frame runs.
        // SceneManager.LoadScene only stores the name in PlayerLoop.sceneToLoad, so without the
        // loader a scene request would never turn into a scene. Running half a second gives the
        // scripts frames before the first view.
        PlayerLoop.reset();
        GameObject gm = BootScene.build();
        UnityEngine.Object.DontDestroyOnLoad(BootScene.prefabs);
        PlayerLoop.sceneLoader = Scenes.load;
        PlayerLoop.run(0.5f);
        return gm;
    }

    public static void Main(string[] args)
    {
        GameObject gm = boot();
        Console.WriteLine(view(gm));
        string line;
        // Stops when a command sets PlayerLoop.quit or when input ends, since ReadLine returns
        // null at end of input, so piped command files also finish.
        while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
        {
            // Splitting into at most two parts keeps the rest of the line as one argument, so
            // "click save slot" gives arg "save slot"; a bare "key" gives arg "".
            string[] words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "click":
                    // When click returns false, a hint is printed, but the break still prints the
                    // view below.
                    if (!PlayerLoop.click(PlayerLoop.find(arg)))
                        Console.WriteLine("nothing to click: " + arg);
                    break;
                case "hover":
                    PlayerLoop.hover(PlayerLoop.find(arg));
                    break;
                case "key":
                    PlayerLoop.pressKey();
                    break;
                case "wait":
                    // Invariant culture parses "0.5" the same under every locale; a missing or bad
                    // number falls to default, which prints usage and skips the view.
                    if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds))
                        goto default;
                    PlayerLoop.run(seconds);
                    break;
                case "quit":
                    PlayerLoop.quit = true;
                    break;
                case "":
                    continue;
                default:
                    Console.WriteLine("commands: click NAME, hover NAME, key, wait SECONDS, quit");
                    continue;
            }
            // No view after quit, so "bye" is the last line printed.
            if (!PlayerLoop.quit)
                Console.WriteLine(view(gm));
        }
        Console.WriteLine("bye");
    }

    /// <summary>
    /// Builds the text view line by line: time, scene, stage and state; active panels; save slots;
    /// the open dialogue; audio and cursor; then clickable names.
    /// </summary>
    public static string view(GameObject gm)
    {
        StringBuilder sb = new StringBuilder();
        StageManager stageManager = gm.GetComponent<StageManager>();
        // Stage and scene both show "-" until a stage is current, as on the title screen.
        string stage = stageManager.getCurrStage() == null ? "-" : stageManager.getCurrStageName().ToString();
        string scene = stageManager.getCurrStage() == null ? "-" : gm.GetComponent<SceneControlManager>().currSceneName.ToString();
        // gameState is a non-public instance field, so it is read by reflection; its ToString
        // gives the printed state name.
        object state = typeof(GameManager).GetField("gameState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gm.GetComponent<GameManager>());
        sb.AppendLine($"[t={Time.time:0.0}s] scene {scene}, stage {stage}, state {state}");

        string[] panels = { "titleUI", "loadUI", "creditUI", "menuUI", "inMenuUI", "inMenuSaveUI", "imageUI", "endingUI", "fadeUI" };
        GameObject canvas = Scenes.find(gm, "Canvas");
        // Lists only the active panels, in the fixed order of the array.
        sb.AppendLine("ui: " + string.Join(", ", panels.Where(p => Scenes.find(canvas, p).activeSelf)));

        foreach (SaveButtonUI slot in canvas.GetComponentsInChildren<SaveButtonUI>())
            sb.AppendLine($"{slot.name}: {slot.dateText.text} {slot.timeText.text}");

        GameObject dialogue = Scenes.find(canvas, "dialogueUI");
        if (dialogue.activeSelf)
            sb.AppendLine($"dialogue: {dialogue.GetComponent<NameUI>().nameText.text}: {dialogue.GetComponent<DialogueUI>().dialogueText.text}");

        EffectManager effect = gm.GetComponent<EffectManager>();
        // Shows the track number, e.g. "bgm20", only while the source plays; otherwise "none".
        string bgm = effect.bgmSource.isPlaying ? "bgm" + effect.currBgm : "none";
        sb.AppendLine($"bgm: {bgm} (volume {effect.bgmSource.volume:0.00}), BGM {effect.BgmVol}/6, SE {effect.SEVol}/6, cursor {Cursor.current?.name ?? "-"}");

        // Distinct because several objects can share a name.
        var clickable = PlayerLoop.allObjects().Where(PlayerLoop.clickable).Select(g => g.name).Distinct();
        sb.Append("clickable: " + string.Join(", ", clickable));
        return sb.ToString();
    }
}
