using System;
using Evolution.Enums;

namespace Evolution.Models
{
    /// <summary>
    /// A single countable task with current and target amounts and a click cost.
    /// </summary>
    [Serializable]
    public class ShuttleTaskModel : BaseCompleting
    {
        public TaskType type;
        /// <summary>
        /// Private, but still serialized through SerializeField; the TargetCount property gives
        /// access to it.
        /// </summary>
        [UnityEngine.SerializeField]
        private float targetCount;
        public float currentCount;
        public bool isClicked;
        public float costToClick;

        public float TargetCount { get { return 0f; } set { } } // 0x370FD8

        public ShuttleTaskModel(TaskType inTaskType, float inValue, float inCostToClick) { }

        public string toString() { return null; }
        public void getDataFrom(ShuttleTaskModel inShuttleTaskModel) { }
        protected override bool completedAll() { return false; }
        public override void cheatCompleted() { }
    }
}
