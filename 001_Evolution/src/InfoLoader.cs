using UnityEngine;

/// <summary>
/// Сведения о сборке игры.
/// </summary>
public class InfoLoader
{
    public struct InfoFile
    {
        public string gameVersion;
    }

    public InfoFile LoadedInfoFile = new InfoFile { gameVersion = Application.version };
}
