using UnityEngine;

/// <summary>
/// Короткий журнал.
/// </summary>
public static class N
{
    public static void Log(string inMessage)
    {
        Debug.Log(inMessage);
    }
}
