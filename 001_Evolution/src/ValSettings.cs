using UnityEngine;

/// <summary>
/// Общие настройки игры.
/// </summary>
public class ValSettings
{
    public static ValSettings state { get; } = new ValSettings();

    private bool firebaseInited;

    public void InitFirebasePackage()
    {
        if (firebaseInited)
            return;
        firebaseInited = true;
        Object.FindObjectOfType<FirebaseAnalytics>()?.Init();
    }
}
