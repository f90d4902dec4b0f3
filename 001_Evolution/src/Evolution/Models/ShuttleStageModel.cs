/*
 * A shuttle stage made of substage task lists. It inherits the completion flag and hooks from
 * BaseCompleting and overrides both hooks.
 */
using System;
using System.Collections.Generic;

using Evolution.Enums;

namespace Evolution.Models
{
    [Serializable]
    public class ShuttleStageModel : BaseCompleting
    {
        public static readonly ShuttleSubstageEnum[] SORT_ENUMS;
        /// <summary>
        /// Substage groups. The constructor does not set this field, so it is null until something
        /// assigns it.
        /// </summary>
        public List<ShuttleTasksModel> substages;
        public ShuttleStageModel() { }
        public ShuttleTaskModel getActiveTask(ShuttleStageData inShuttleStageData) { return null; }
        public ShuttleTasksModel getSubstage(ShuttleSubstageEnum inShuttleSubstageEnum) { return null; }
        public ShuttleTaskModel addTask(
            ShuttleSubstageEnum inSubstage,
            TaskType inTask,
            float inValue,
            float inCostToClick = 0
        ) { return null; }
        public string toString() { return null; }
        protected override bool completedAll() { return false; }
        public override void cheatCompleted() { }
    }
}
