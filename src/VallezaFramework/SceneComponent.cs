using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace VallezaFramework;

/// <summary>
/// Base of every scene step: entity look-ups, and timed tasks that its frames drive.
/// </summary>
public abstract class SceneComponent : MonoBehaviour
{
    readonly Dictionary<string, (float time, float delay, int count, UnityAction callback)> tasks = new();

    public abstract void StartComponent();
    public abstract void EndComponent();

    public T GetEntity<T>(string entityName)
    {
        return DataFrameComponent.Hierarchy_GetEntity(entityName).GetComponent<T>();
    }

    public void DisplayEntity(bool display, string[] entityNames)
    {
        foreach (var entityName in entityNames)
        {
            DataFrameComponent.Hierarchy_GetEntity(entityName).SetActive(display);
        }
    }

    /// <summary>
    /// Runs the callback count times, every delay seconds from now; the two null arguments are unused.
    /// </summary>
    public void AddTask(string taskName, float delay, int count, object unusedA, object unusedB, UnityAction callback)
    {
        tasks[taskName] = (Time.time + delay, delay, count, callback);
    }

    public void DeleteTask(string taskName)
    {
        tasks.Remove(taskName);
    }

    void Update()
    {
        foreach (var taskName in tasks.Keys.ToArray())
        {
            if (tasks.TryGetValue(taskName, out var task) && Time.time >= task.time)
            {
                tasks.Remove(taskName);
                if (task.count > 1)
                {
                    tasks[taskName] = (task.time + task.delay, task.delay, task.count - 1, task.callback);
                }
                task.callback();
            }
        }
    }
}
