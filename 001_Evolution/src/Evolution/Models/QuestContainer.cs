using System;
using Newtonsoft.Json;

namespace Evolution.Models
{
    /// <summary>
    /// Квесты игрока.
    /// </summary>
    [Serializable]
    public class QuestContainer
    {
        public int currentIndex;
        public int currentQuestID;
        public float velocityGoldenDna;
        public float goldenDNAReceived;
        public bool questShuttleOnBoard;

        /// <summary>
        /// Квесты сверены с сервером.
        /// </summary>
        public bool IsSync;

        /// <summary>
        /// Условия квестов ещё расставляются.
        /// </summary>
        public bool InitializingConditions;
        public int mergesCount;

        [NonSerialized, JsonIgnore]
        public QuestUIController currentQuestUIController;

        public void OnMergerEvent()
        {
            mergesCount++;
        }
    }
}
