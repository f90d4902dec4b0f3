/// <summary>
/// События аналитики главного экрана.
/// </summary>
public static class AnalyticsHelper
{
    /// <summary>
    /// Logs the "first_time_playing" event with no parameters. Nothing here checks whether this
    /// really is the first play, so the caller must call it only once.
    /// </summary>
    public static void NewsFirstTimePlayingTheGame()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("first_time_playing");
    }

    public static void ShuttleStarted(bool inIsWhole, int inDestroyedShuttleNumber)
    {
        // The bool becomes an integer parameter, 1 when inIsWhole is true and 0 otherwise.
        Firebase.Analytics.FirebaseAnalytics.LogEvent("shuttle_started", new Firebase.Analytics.Parameter("whole", inIsWhole ? 1 : 0), new Firebase.Analytics.Parameter("destroyed_number", inDestroyedShuttleNumber));
    }

    public static void TrackGems(int inAdded, int inTotal, string inType, string inType2)
    {
        // Null type strings are sent as empty strings, so every parameter gets a string value.
        Firebase.Analytics.FirebaseAnalytics.LogEvent("gems_earned", new Firebase.Analytics.Parameter("added", inAdded), new Firebase.Analytics.Parameter("total", inTotal), new Firebase.Analytics.Parameter("type", inType ?? ""), new Firebase.Analytics.Parameter("type2", inType2 ?? ""));
    }

    public static void PurchaseSucceed(int inGems, string inProductName)
    {
        // A null product name is sent as an empty string.
        Firebase.Analytics.FirebaseAnalytics.LogEvent("purchase_succeed", new Firebase.Analytics.Parameter("gems", inGems), new Firebase.Analytics.Parameter("product", inProductName ?? ""));
    }
}
