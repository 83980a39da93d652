using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A game started through the player, with what it prints since the last command.</summary>
class Session
{
    readonly Player player = new Player();
    readonly StringWriter output = new StringWriter();
    int read;

    public Session(params string[] commands)
    {
        Console.SetOut(output);
        player.Start();
        Do(commands);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Do(params string[] commands)
    {
        foreach (string command in commands) player.Command(command);
        string text = output.ToString();
        string printed = text.Substring(read);
        read = text.Length;
        return printed;
    }

    /// <summary>Presses NextButton until the printout holds <paramref name="wanted"/>; returns all it printed.</summary>
    public string NextUntil(string wanted, int presses = 200)
    {
        string printed = "";
        for (int i = 0; i < presses && !printed.Contains(wanted); i++) printed += Do("NextButton");
        Assert.Contains(wanted, printed);
        return printed;
    }

    public void NextUntilShown(string name)
    {
        for (int i = 0; i < 200 && !Active(name); i++) Do("NextButton");
        Assert.True(Active(name), name + " never shown");
    }

    /// <summary>Runs frames of the same loop without waiting for idle, to see what happens meanwhile.</summary>
    public static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += Engine.deltaTime) Engine.Frame();
    }

    public static T Get<T>(string name) => Player.Find(name).GetComponent<T>();

    public static bool Active(string name) => Player.Find(name).activeInHierarchy;

    /// <summary>The children of a board in order, as `look` prints them: name, sprite and position.</summary>
    public (string name, string sprite, string position)[] Look(string board) =>
        Do("look " + board).Split('\n', StringSplitOptions.RemoveEmptyEntries)
            .Select(line => line.Split(' ', 3)).Select(w => (w[0], w[1], w[2])).ToArray();
}
