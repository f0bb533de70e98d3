using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace VallezaFramework;

public class AddListenerEventAttribute : Attribute
{
}

/// <summary>
/// Starts the scene components and binds their [AddListenerEvent] methods by name.
/// </summary>
public class EventFrameComponent : UnityEngine.MonoBehaviour
{
    static readonly Dictionary<string, UnityAction> events = new();

    void Start()
    {
        foreach (var component in DataFrameComponent.Hierarchy_GetAllObjectsInScene<SceneComponent>())
        {
            component.StartComponent();
            foreach (var method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.IsDefined(typeof(AddListenerEventAttribute)))
                {
                    events[component.GetType().Name + "." + method.Name] = method.CreateDelegate<UnityAction>(component);
                }
            }
        }
    }

    public static void TriggerEvent(string componentName, string eventName)
    {
        events[componentName + "." + eventName]();
    }
}
