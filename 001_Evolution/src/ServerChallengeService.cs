using Evolution.Managers;
using Evolution.Observer;

/// <summary>
/// Испытание с кристаллами.
/// </summary>
public class ServerChallengeService
{
    /// <summary>
    /// Кристаллы, заработанные в испытании.
    /// </summary>
    public int earnedGems;

    public void TryRegisterEarnedGems(int inGems)
    {
        if (inGems > 0)
            earnedGems += inGems;
    }

    public void NotifyGemsResourceValueChanged()
    {
        GM.sendMail(MailEnum.GEMS_INCOME, earnedGems);
    }
}
