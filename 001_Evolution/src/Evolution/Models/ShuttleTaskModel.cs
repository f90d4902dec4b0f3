/*
 * Models a single shuttle task: its type, target and current counts, click cost, id, state and
 * fuel type. A task can be built empty, from explicit values, or by id from a dictionary of task
 * models. In the last case the matching entry's data is copied in through getDataFrom.
 */
using System;
using Evolution.Enums;

namespace Evolution.Models
{
    [Serializable]
    public class ShuttleTaskModel : BaseCompleting
    {
        public TaskType type;
        /// <summary>
        /// Private, but Unity still serializes it; it is read and written through TargetCount.
        /// </summary>
        [UnityEngine.SerializeField]
        private float targetCount;
        public float currentCount;
        public bool isClicked;
        public float costToClick;

        public string Id;
        public Evolution.Managers.TaskStates TaskState;
        public Evolution.Managers.FuelType TypeFuel;

        public float TargetCount { get { return targetCount; } set { targetCount = value; } }

        public ShuttleTaskModel()
        {
        }

        public ShuttleTaskModel(TaskType inTaskType, float inValue, float inCostToClick)
        {
            type = inTaskType;
            targetCount = inValue;
            costToClick = inCostToClick;
        }

        /// <summary>
        /// Задание inId с параметрами из inModels (если они там есть).
        /// </summary>
        public ShuttleTaskModel(string inId, System.Collections.Generic.Dictionary<string, ShuttleTaskModel> inModels)
        {
            Id = inId;
            // When inId is not in inModels, the task keeps only its id, and its type, counts, cost
            // and fuel type stay at their defaults. A null inModels fails here.
            if (inModels.TryGetValue(inId, out ShuttleTaskModel model))
                getDataFrom(model);
        }

        public string toString() { return null; }
        /// <summary>
        /// Copies the type, target count, current count, click cost and fuel type. Id, TaskState
        /// and isClicked keep their values.
        /// </summary>
        public void getDataFrom(ShuttleTaskModel inShuttleTaskModel)
        {
            type = inShuttleTaskModel.type;
            targetCount = inShuttleTaskModel.targetCount;
            currentCount = inShuttleTaskModel.currentCount;
            costToClick = inShuttleTaskModel.costToClick;
            TypeFuel = inShuttleTaskModel.TypeFuel;
        }
        protected override bool completedAll() { return false; }
        public override void cheatCompleted() { }
    }
}
