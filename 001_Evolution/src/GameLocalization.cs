using UnityEngine;

/// <summary>
/// Язык игры.
/// </summary>
public class GameLocalization
{
    public static readonly GameLocalization Instance = new GameLocalization();

    public SystemLanguage language = Application.systemLanguage;
}
