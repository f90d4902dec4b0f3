using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Существа, что сейчас на поле.
/// </summary>
public static class LeanPool
{
    /// <summary>
    /// Живые существа на поле, что подходят под условие.
    /// </summary>
    public static IEnumerable<CreatureMover> FindAll(Func<CreatureMover, bool> inMatch)
    {
        return Object.FindObjectsOfType<CreatureMover>().Where(inMatch).ToList();
    }
}
