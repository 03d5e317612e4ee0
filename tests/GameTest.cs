using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The engine and the scripts keep statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Empties the engine and puts every script's statics back to their first values; helpers to build a scene.</summary>
public abstract class GameTest
{
    static readonly List<(FieldInfo field, object value)> firstValues = typeof(orientare_0).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

    protected GameTest(string scene = "no_1")
    {
        EngineHost.Reset(scene);
        foreach (var (field, value) in firstValues)
            field.SetValue(null, value is IList ? Activator.CreateInstance(value.GetType()) : value);
    }

    protected static readonly PointerEventData pointer = new PointerEventData();

    /// <summary>A UI object as a canvas holds it.</summary>
    protected static GameObject Ui(string name, params Type[] components)
    {
        var g = new GameObject(name, typeof(RectTransform));
        foreach (Type t in components) g.AddComponent(t);
        return g;
    }

    /// <summary>An object with a box collider at a position.</summary>
    protected static GameObject Box(string name, Vector3 position, bool trigger = false, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = position;
        g.AddComponent<BoxCollider>().isTrigger = trigger;
        return g;
    }

    /// <summary>"01_manager_hud" and the panels its Start looks up.</summary>
    protected static void Hud()
    {
        foreach (string n in new[] { "inside", "start", "crane_left", "crane_right", "03_text_time_sec" }) Ui(n, typeof(UnityEngine.UI.Text));
        Ui("01_manager_hud", typeof(manager_hud_script));
    }

    protected static void Child(GameObject child, GameObject parent) { child.transform.parent = parent.transform; }
}
