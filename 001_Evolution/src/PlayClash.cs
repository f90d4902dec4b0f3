/// <summary>
/// Сообщает о рождении особых существ.
/// </summary>
public class PlayClash
{
    public void SendSpecialCreature(int inEvoLevel)
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("special_creature", new Firebase.Analytics.Parameter("level", inEvoLevel));
    }
}
