using System;

namespace Evolution.Models
{
    /// <summary>
    /// Счётчики появившихся и слитых яиц.
    /// </summary>
    [Serializable]
    public class EggsSpawnedModel
    {
        public int EggsSpawnedCounter;
        public int EggsMergedCounter;
        public int EpicSpawnedCounter;
        public int AscendSpawnedCounter;

        /// <summary>
        /// Яйца выше четвёртого уровня — эпические.
        /// </summary>
        public void IncreaseEggsSpawnedCounter(int inEvoLevel)
        {
            EggsSpawnedCounter++;
            if (inEvoLevel > 4)
                EpicSpawnedCounter++;
        }

        public void IncreaseEggsMergedCounter(int inEvoLevel)
        {
            EggsMergedCounter++;
        }
    }
}
