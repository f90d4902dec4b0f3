using System;

namespace Evolution.Models
{
    /// <summary>
    /// Счётчики игрока за всю игру.
    /// </summary>
    [Serializable]
    public class GameProfile
    {
        public int droppedEggsCount;
    }
}
