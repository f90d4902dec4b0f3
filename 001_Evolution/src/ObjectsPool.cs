using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Пул объектов сцены, за которыми следят.
/// </summary>
public class ObjectsPool : MonoBehaviour
{
    public List<SpriteOrderContainer> observedObjects = new List<SpriteOrderContainer>();

    /// <summary>
    /// Новый объект пула в точке inPosition.
    /// </summary>
    public void Spawn(Vector3 inPosition)
    {
        GameObject spawned = new GameObject(name + " " + observedObjects.Count);
        spawned.transform.SetParent(transform);
        spawned.transform.position = inPosition;
        observedObjects.Add(spawned.AddComponent<SpriteOrderContainer>());
    }
}
