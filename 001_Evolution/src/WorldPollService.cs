/*
 * Raises PersistentData's unlocked-world count only when a higher number arrives, then sends
 * WORLD_UNLOCKED with that number through GM.sendMail.
 */
using Evolution.Managers;
using Evolution.Models;
using Evolution.Observer;

/// <summary>
/// Открытие миров.
/// </summary>
public class WorldPollService
{
    public void CheckFirstUnlockedLevelCondition(int inWorldUnlocked)
    {
        if (inWorldUnlocked > PersistentData.Instance.worldUnlocked)
        {
            PersistentData.Instance.worldUnlocked = inWorldUnlocked;
            GM.sendMail(MailEnum.WORLD_UNLOCKED, inWorldUnlocked);
        }
    }
}
