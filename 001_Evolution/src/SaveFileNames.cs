using Evolution.Models;

/// <summary>
/// Имена файлов сохранения в Application.persistentDataPath.
/// </summary>
public static class SaveFileNames
{
    public const string FILE_NAME = "save.dat";
    public const string TEMP_FILE_NAME = "save.tmp";

    public static string GetTempFileName(PersistentData inData)
    {
        return TEMP_FILE_NAME;
    }
}
