using UnityEngine;

/// <summary>
/// Единственный в сцене компонент типа T.
/// </summary>
public static class MonoBehaviourSingleton<T> where T : Object
{
    public static T Instance => Object.FindObjectOfType<T>();
}
