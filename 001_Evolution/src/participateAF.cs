/// <summary>
/// Участие в AppsFlyer: ключ приложения (задаётся при сборке; пустой — без ключа).
/// </summary>
public static class participateAF
{
    public static readonly string applicationIdFLAppsflyer = "";
}
