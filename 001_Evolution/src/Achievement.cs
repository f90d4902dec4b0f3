using UnityEngine;

/// <summary>
/// Достижения по номеру: открытое хранится в PlayerPrefs.
/// </summary>
public class Achievement
{
    public static readonly Achievement Holder = new Achievement();

    public bool IsUnlocked(int inId) => PlayerPrefs.GetInt("achievement_" + inId, 0) == 1;

    public void Post(int inId, double inValue, string inName, bool inNotify)
    {
        PlayerPrefs.SetInt("achievement_" + inId, 1);
        Debug.Log("Achievement " + inId + ": " + inName);
    }
}
