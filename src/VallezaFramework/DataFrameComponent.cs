using System.Linq;
using UnityEngine;

namespace VallezaFramework;

/// <summary>
/// Looks up the scene's objects, hidden ones included.
/// </summary>
public static class DataFrameComponent
{
    public static T[] Hierarchy_GetAllObjectsInScene<T>() where T : Object
    {
        return Object.FindObjectsOfType<T>(true);
    }

    internal static GameObject Hierarchy_GetEntity(string entityName)
    {
        return Hierarchy_GetAllObjectsInScene<GameObject>().First(entity => entity.name == entityName);
    }
}
