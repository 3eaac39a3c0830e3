using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state (saved values, Movement.dead, the level counters), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A run of the host with cleared saved values, its console captured: each test feeds it the host's
/// commands and reads what it printed or the state the scripts left.
/// </summary>
public abstract class Session
{
    readonly StringWriter output = new StringWriter();
    protected readonly Host host;

    protected Session()
    {
        PlayerPrefs.DeleteAll();
        // As at a new launch of the game, the scripts' static fields start from their defaults.
        foreach (var type in typeof(Movement).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Console.SetOut(output);
        host = new Host();
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    protected string Run(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (var line in lines) host.Run(line);
        return output.ToString();
    }

    protected T Script<T>(string name) => host.Find(name).GetComponent<T>();

    /// <summary>The name of the texture on the object's own GUITexture.</summary>
    protected string Texture(string name) => Script<GUITexture>(name).texture?.name;
}
