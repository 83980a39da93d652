/*
 * Builds every scene in code. BuildList gives, for each build index, the behaviour types on that
 * scene's root objects, and Register hands the engine one layout action per index. Lay makes one
 * root per type and fills its unset references with new objects named after their fields. It then
 * adds the board a puzzle needs and, where there is a Textbox, a typewriter reading it. The engine
 * defers Awake while a layout runs, so every field set here is in place before any behaviour
 * wakes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build list, and what each scene file would hold: its behaviours on root objects, with every
/// reference left unset given an object of its own.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Private fields are included because serialized fields can be private.
    /// </summary>
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// The outer index is the build index. A type may appear in several scenes, as openchapter does
    /// at 0 and 9.
    /// </summary>
    public static readonly Type[][] BuildList =
    {
        new[] { typeof(MainMenu), typeof(openchapter), typeof(LifeManager) },
        new[] { typeof(PrologueScene01Events) },
        new[] { typeof(PrologueScene02Events) },
        new[] { typeof(PrologueScene03) },
        new[] { typeof(PrologueCutscene) },
        new[] { typeof(PrologueScene05Events) },
        new[] { typeof(PictureReconstructionPuzzle), typeof(ProloguePuzzle) },
        new[] { typeof(PrologueFinalPart) },
        new[] { typeof(PrologueFinalPart2) },
        new[] { typeof(FADEIN2), typeof(openchapter) },
        new[] { typeof(Chapter1p2Controller) },
        new[] { typeof(Chapter1p3Controller) },
        new[] { typeof(Chapter1p4Controller) },
        new[] { typeof(Chapter1p4AController) },
        new[] { typeof(Chapter1p4BController) },
        new[] { typeof(Chapter2p1Controller) },
        new[] { typeof(Chapter2p2Controller) },
        new[] { typeof(Chapter2p3Controller) },
        new[] { typeof(Chapter2p4Controller) },
        new[] { typeof(Chapter3p1AController) },
        new[] { typeof(Chapter3p2AController) },
        new[] { typeof(Chapter3p3Controller) },
        new[] { typeof(Chapter3p4Controller) },
        new[] { typeof(Chapter4p5Controller) },
        new[] { typeof(Chapter4p1Controller) },
        new[] { typeof(Chapter4p2AController) },
        new[] { typeof(Chapter4p3AController) },
        new[] { typeof(Chapter4p4Controller) },
        new[] { typeof(Chapter4p5AController) },
        new[] { typeof(Chapter4p6AController) },
        new[] { typeof(Chapter5p1Acontroller) },
        new[] { typeof(Chapter5p2AController) },
        new[] { typeof(Chapter5p3AController) },
        new[] { typeof(Chapter5Puzzle) },
        new[] { typeof(Chapter5p4Controller) },
        new[] { typeof(Chapter5p5AController) },
        new[] { typeof(Chapter5p6AController) },
        new[] { typeof(ENDINGController) },
        new[] { typeof(BADENDINGController) },
    };

    public static void Register()
    {
        for (int i = 0; i < BuildList.Length; i++)
        {
            // Copied to a local so that each action keeps its own array instead of sharing the
            // loop counter.
            Type[] behaviours = BuildList[i];
            Engine.buildList[i] = () => Lay(behaviours);
        }
    }

    static void Lay(Type[] types)
    {
        foreach (Type type in types)
        {
            // The object is named after its type, which is the name that commands and Find use.
            MonoBehaviour behaviour = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
            Fill(behaviour, false);
            if (behaviour is PictureReconstructionPuzzle) LayPictureBoard((Transform)Get(behaviour, "puzzleBoard"));
            if (behaviour is Chapter5Puzzle puzzle) LayTileBoard(puzzle);
            // The TextCreator gets the TMP_Text that Fill put on the Textbox object. A scene
            // without a Textbox gets no typewriter.
            if (Get(behaviour, "Textbox") is GameObject textbox)
                Set(new GameObject("TextCreator").AddComponent<TextCreator>(), "textBox", textbox.GetComponent<TMP_Text>());
        }
    }

    /// <summary>
    /// Gives each unset public or serialized reference an object named after the field: a GameObject
    /// with a text on it, a component on a new child (or on the behaviour's own object, for
    /// <paramref name="own"/>), a blank sprite.
    /// </summary>
    static void Fill(MonoBehaviour behaviour, bool own)
    {
        foreach (FieldInfo field in behaviour.GetType().GetFields(Fields))
        {
            // Only public or SerializeField fields are filled, and a field already holding a live
            // object is kept. A destroyed object counts as unset through the engine's == on
            // objects. Fields of other types, such as numbers or arrays, are left as they are.
            if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)) || field.GetValue(behaviour) is UnityEngine.Object set && set != null)
                continue;
            Type type = field.FieldType;
            if (type == typeof(GameObject))
            {
                // Each GameObject reference gets a child carrying a text, so any of them can be
                // printed as a label.
                GameObject child = Child(behaviour.transform, field.Name);
                child.AddComponent<TMP_Text>();
                field.SetValue(behaviour, child);
            }
            else if (type == typeof(Sprite))
                field.SetValue(behaviour, new Sprite { name = field.Name });
            else if (typeof(Component).IsAssignableFrom(type))
                field.SetValue(behaviour, own ? behaviour.gameObject.GetComponent(type) : Child(behaviour.transform, field.Name).AddComponent(type));
        }
    }

    static GameObject Child(Transform parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent;
        return child;
    }

    static void LayPictureBoard(Transform board)
    {
        for (int i = 0; i < 16; i++)
        {
            GameObject tile = Child(board, "Tile" + i);
            tile.AddComponent<Image>();
            tile.AddComponent<Button>();
            PuzzleTile puzzleTile = tile.AddComponent<PuzzleTile>();
            // Tile i is told that its correct place is i, its order of creation.
            puzzleTile.correctPosition = i;
            // Because own is true, the tile's Image and Button fields point at the components
            // added just above.
            Fill(puzzleTile, true);
        }
    }

    /// <summary>Eight slots side by side and eight tiles beside them, under one parent.</summary>
    static void LayTileBoard(Chapter5Puzzle puzzle)
    {
        Transform board = new GameObject("Board").transform;
        // With the board at (0, 300), slot i sits at world (120·i, 300) and tile i 200 below it.
        // For example, slot 2 is at (240, 300) and tile 2 at (240, 100).
        board.localPosition = new Vector3(0, 300, 0);
        puzzle.slots = new RectTransform[8];
        puzzle.tiles = new Chapter5PuzzleTile[8];
        for (int i = 0; i < 8; i++)
        {
            // The cast holds because every object's transform is a RectTransform.
            puzzle.slots[i] = (RectTransform)Child(board, "Slot" + i).transform;
            puzzle.slots[i].localPosition = new Vector3(i * 120, 0, 0);
            GameObject tile = Child(board, "Tile" + i);
            tile.transform.localPosition = new Vector3(i * 120, -200, 0);
            puzzle.tiles[i] = tile.AddComponent<Chapter5PuzzleTile>();
            puzzle.tiles[i].puzzleManager = puzzle;
        }
    }

    static object Get(object target, string field) => target.GetType().GetField(field, Fields)?.GetValue(target);

    public static void Set(object target, string field, object value) => target.GetType().GetField(field, Fields).SetValue(target, value);
}
