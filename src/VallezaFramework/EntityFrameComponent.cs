using System.Collections.Generic;
using UnityEngine;

namespace VallezaFramework;

/// <summary>
/// Shows or hides entities under a process name, and puts them back when the process is released.
/// </summary>
public class EntityFrameComponent : MonoBehaviour
{
    public static EntityFrameComponent Instance;

    readonly Dictionary<string, Dictionary<GameObject, bool>> processes = new();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Remembers each entity's state before its first display under the process.
    /// </summary>
    public void DisplayEntity(string processName, bool display, string[] entityNames)
    {
        processes.TryAdd(processName, new());
        var states = processes[processName];
        foreach (var entityName in entityNames)
        {
            var entity = DataFrameComponent.Hierarchy_GetEntity(entityName);
            states.TryAdd(entity, entity.activeSelf);
            entity.SetActive(display);
        }
    }

    public void EntityReleaseProcess(string processName)
    {
        if (processes.Remove(processName, out var states))
        {
            foreach (var state in states)
            {
                state.Key.SetActive(state.Value);
            }
        }
    }
}
