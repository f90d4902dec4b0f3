using System;
using System.Collections.Generic;
using Evolution.Enums;
namespace Evolution.Models
{
    /// <summary>
    /// Saved mission state. Its base class BaseCompleting tracks completion, and each subclass
    /// decides completion by overriding completedAll.
    /// </summary>
    [Serializable]
    public class ShuttleModel : BaseCompleting
    {
        public static readonly int MAX_STAGES;
        public float[] fuel;
        public int flyCount;
        public ShuttlePrepareToLaunch prepareToLaunch;
        public ShuttleFlyToMars flying;
        /// <summary>
        /// Private, but still serialized through SerializeField, so the active flag persists even
        /// though it is not public.
        /// </summary>
        [UnityEngine.SerializeField]
        private bool isActive;
        /// <summary>
        /// Not serialized, so this stage configuration is absent from saved data; only the stages
        /// list below is stored.
        /// </summary>
        [NonSerialized]
        public List<ShuttleStageModel> stagesConfig;
        public List<ShuttleStageData> stages;

        public int CurrentStage { get; } // 0x37C130
        public float getAllFuel(float inMaxTarget) { return 0f; }
        public bool IsActive { get { return false; } set { } }

        public ShuttleModel() { }
        public void clickStage(int inIndexStage) { }
        public void merge() { }
        public ShuttleStageData getActiveTask(int inIndexStage) { return null; }
        public string toString() { return null; }
        /// <summary>
        /// The task type defaults to none and both amounts default to zero when omitted.
        /// </summary>
        private ShuttleTaskModel addTask(
            int indexStage,
            ShuttleSubstageEnum inSubstage,
            TaskType inTask = TaskType.none,
            float inValue = 0,
            float inCostToClick = 0
        ) { return null; }
        protected override bool completedAll() { return false; }
        public override void cheatCompleted() { }
    }
}
