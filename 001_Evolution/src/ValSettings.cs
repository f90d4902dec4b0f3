using UnityEngine;

/// <summary>
/// Общие настройки игры.
/// </summary>
public class ValSettings
{
    public static ValSettings state { get; } = new ValSettings();

    private bool firebaseInited;

    /// <summary>
    /// Бусты ограниченного действия, взятые игроком.
    /// </summary>
    public int limitedBoosts;

    public void addLimitedBoost()
    {
        limitedBoosts++;
    }

    public void InitFirebasePackage()
    {
        if (firebaseInited)
            return;
        firebaseInited = true;
        Object.FindObjectOfType<FirebaseAnalytics>()?.Init();
    }
}
