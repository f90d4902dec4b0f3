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
        public int magnetBuildCounter;
        public bool isShuttleDestroyed;
        public int destroyedShuttleNumber;
        public string survivalSurprise;

        /// <summary>
        /// Места пассажиров по порядку веток: power, heat, cold, chemical.
        /// </summary>
        public bool[] active = new bool[4];
        public ZooCreatureEnum[] passengerTypes = new ZooCreatureEnum[4];

        /// <summary>
        /// Ветки, залитые топливом при последней проверке.
        /// </summary>
        public bool[] result = new bool[4];
        public float speed = 1f;
        public int currentOrder;
        public ShuttleTaskQueue shuttleTaskModelsQueue = new ShuttleTaskQueue();

        /// <summary>
        /// Место ветки: power, heat, cold, chemical — 0..3; ветки 0..3 по номеру — те же места.
        /// </summary>
        private static int seat(BranchType inBranchType)
        {
            switch (inBranchType)
            {
                case BranchType.power: return 0;
                case BranchType.heat: return 1;
                case BranchType.cold: return 2;
                case BranchType.chemical: return 3;
                default: return (int)inBranchType;
            }
        }

        public float getBranchValue(BranchType inBranchType)
        {
            return fuel[seat(inBranchType)];
        }

        public void saveBranchValue(BranchType inBranchType, float inValue)
        {
            fuel[seat(inBranchType)] = inValue;
        }

        /// <summary>
        /// Все ветки залиты.
        /// </summary>
        public bool checkResult()
        {
            return Array.TrueForAll(result, filled => filled);
        }

        /// <summary>
        /// Шаттл готов к первому заданию: баки на четыре ветки.
        /// </summary>
        public void checkParams()
        {
            if (fuel == null || fuel.Length != 4)
                fuel = new float[4];
        }

        /// <summary>
        /// Проверка места inIndexStage: залита ли его ветка.
        /// </summary>
        public void testSlot(int inIndexStage)
        {
            result[inIndexStage] = fuel[inIndexStage] > 0f;
        }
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

        /// <summary>
        /// Построенные ступени (0..3).
        /// </summary>
        public int level;

        /// <summary>
        /// Прогресс ступеней по веткам: [ступень, ветка].
        /// </summary>
        public int[,] current = new int[3, 3];

        public int getCurrent(int inStage, int inBranch) { return current[inStage, inBranch]; }

        public void addCurrent(int inStage, int inBranch, int inValue) { current[inStage, inBranch] += inValue; }

        /// <summary>
        /// Топливо, залитое в ветку места inBranchType, идёт дальше: места 0..2 — в ветки строящейся
        /// ступени (пока корабль не построен, до цели ветки), место 3 — в бак запуска.
        /// </summary>
        public void pour(BranchType inBranchType, float inValue)
        {
            int index = seat(inBranchType);
            if (index == 3)
                prepareToLaunch.fuel += inValue;
            else if (level < current.GetLength(0))
                addCurrent(CurrentStage, index, Math.Min((int)inValue, Evolution.DBs.DBGameConfig.Instance.gameConfigItem.settings.shuttle.stageTargets[CurrentStage][index] - getCurrent(CurrentStage, index)));
        }

        public int CurrentStage => Math.Min(level, current.GetLength(0) - 1);
        public float getAllFuel(float inMaxTarget) { return 0f; }
        public bool IsActive { get { return false; } set { } }

        public ShuttleModel()
        {
            fuel = new float[4];
            prepareToLaunch = new ShuttlePrepareToLaunch();
            flying = new ShuttleFlyToMars();
        }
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
