/*
 * Drives the game from the console: Main resets the engine, registers each scene's layout, queues
 * build index 0 and then reads one command per line until input ends or quit is typed. After each
 * accepted command, RunUntilIdle steps frames while anything is pending and prints the labels
 * whose text changed. Targets are found by object name, depth-first from the roots, so the first
 * match wins. A rejected command prints one line and runs no frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: starts at build index 0, runs frames on the simulated clock until idle and turns
/// typed commands into presses, clicks and drags. It prints loaded scenes, changed texts and the log.
/// </summary>
public class Player
{
    /// <summary>
    /// At the fixed 0.02 s step this allows 30,000 frames per command, so a coroutine that never
    /// ends cannot stall the loop.
    /// </summary>
    const double MaxSecondsPerCommand = 600;

    /// <summary>
    /// Last text printed for each label. A label seen for the first time counts as empty, so an
    /// empty label is never printed.
    /// </summary>
    readonly Dictionary<TMP_Text, string> shown = new Dictionary<TMP_Text, string>();

    public static void Main()
    {
        Player player = new Player();
        player.Start();
        string line;
        while ((line = Console.ReadLine()) != null && player.Command(line)) { }
    }

    public void Start()
    {
        Engine.Reset();
        Scenes.Register();
        // The handler is set before loading because LoadScene only queues index 0. The layout and
        // this print happen at the end of the first Frame.
        Engine.sceneLoaded = index => Console.WriteLine("scene " + index);
        SceneManager.LoadScene(0);
        RunUntilIdle();
    }

    /// <summary>Runs one typed command and the frames after it; false once the player quits.</summary>
    public bool Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        if (words[0] == "quit") return false;
        // Any other word count, such as click with no name, falls through to Press, which rejects
        // most of them.
        string wrong = words[0] switch
        {
            "click" when words.Length == 2 => Click(words[1]),
            "drag" when words.Length == 3 => Drag(words[1], words[2]),
            "look" when words.Length == 2 => Look(words[1]),
            _ => Press(words),
        };
        if (wrong != null) Console.WriteLine(wrong);
        else RunUntilIdle();
        return true;
    }

    void RunUntilIdle()
    {
        double elapsed = 0;
        do
        {
            Engine.Frame();
            elapsed += Engine.deltaTime;
            PrintTexts();
        }
        while (Engine.Busy && elapsed < MaxSecondsPerCommand);
    }

    void PrintTexts()
    {
        foreach (GameObject obj in Loaded())
        {
            TMP_Text text = obj.GetComponent<TMP_Text>();
            // Inactive labels are skipped without being recorded, so a label shown later is
            // printed then, even if its text never changed.
            if (text == null || !obj.activeInHierarchy || shown.GetValueOrDefault(text, "") == text.text) continue;
            shown[text] = text.text;
            Console.WriteLine(obj.name + ": " + text.text);
        }
    }

    static IEnumerable<GameObject> Loaded() => Engine.Roots.ToArray().SelectMany(root => Tree(root.transform));

    static IEnumerable<GameObject> Tree(Transform t) =>
        new[] { t.gameObject }.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Tree(t.GetChild(i))));

    public static GameObject Find(string name) => Loaded().FirstOrDefault(obj => obj.name == name);

    /// <summary>Presses a button wired to a public method of the first behaviour that has it.</summary>
    static string Press(string[] words)
    {
        int argument = 0;
        if (words.Length > 2 || words.Length == 2 && !int.TryParse(words[1], out argument))
            return "unknown command: " + string.Join(' ', words);
        foreach (MonoBehaviour behaviour in Loaded().SelectMany(obj => obj.GetComponents<MonoBehaviour>()))
        {
            MethodInfo method = behaviour.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public);
            // Members declared in the engine's own assembly, such as StartCoroutine, are skipped,
            // so only the game's scripts can be pressed.
            if (method == null || method.DeclaringType.Assembly == typeof(MonoBehaviour).Assembly) continue;
            ParameterInfo[] parameters = method.GetParameters();
            // The method's parameter count must equal the argument count, and a single parameter
            // must be an int. For example, 'LoadLevel 9' calls LoadLevel(9).
            if (parameters.Length != words.Length - 1 || parameters.Length == 1 && parameters[0].ParameterType != typeof(int)) continue;
            // An exception thrown by the script is logged, yet the press still counts and frames
            // run after it.
            try { method.Invoke(behaviour, parameters.Length == 0 ? null : new object[] { argument }); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
            return null;
        }
        return "unknown command: " + string.Join(' ', words);
    }

    static string Click(string name)
    {
        GameObject obj = Find(name);
        Button button = obj?.GetComponent<Button>();
        if (button == null || !obj.activeInHierarchy || !button.interactable) return "nothing to click: " + name;
        button.onClick.Invoke();
        return null;
    }

    static string Drag(string name, string target)
    {
        GameObject obj = Find(name), onto = Find(target);
        if (obj == null || onto == null || obj.GetComponent<IBeginDragHandler>() == null) return "nothing to drag: " + name + " onto " + target;
        // The drag is replayed in one move: it begins at the object's world position, drags
        // straight to the target's position and ends there.
        PointerEventData pointer = new PointerEventData { position = obj.transform.position };
        obj.GetComponent<IBeginDragHandler>().OnBeginDrag(pointer);
        pointer.position = onto.transform.position;
        obj.GetComponent<IDragHandler>().OnDrag(pointer);
        obj.GetComponent<IEndDragHandler>().OnEndDrag(pointer);
        return null;
    }

    /// <summary>Prints what a screen shows of a board: each child, its picture and its place.</summary>
    static string Look(string name)
    {
        GameObject obj = Find(name);
        if (obj == null) return "nothing to look at: " + name;
        for (int i = 0; i < obj.transform.childCount; i++)
        {
            Transform child = obj.transform.GetChild(i);
            Sprite sprite = child.GetComponent<Image>()?.sprite;
            // A child with no Image or sprite prints '-', and the position keeps only x and y. For
            // example, Slot1 of the tile board prints 'Slot1 - (120, 300)'.
            Console.WriteLine(child.name + " " + (sprite == null ? "-" : sprite.name) + " " + (Vector2)child.position);
        }
        return null;
    }
}
