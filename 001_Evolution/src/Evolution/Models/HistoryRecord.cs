using System;

namespace Evolution.Models
{
    /// <summary>
    /// Запись истории ресурса: откуда, сколько, когда (unix, с).
    /// </summary>
    [Serializable]
    public struct HistoryRecord
    {
        public string type;
        public float value;
        public long timestamp;
    }
}
