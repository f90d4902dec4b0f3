/*
 * Task list for one substage of a shuttle stage, with the completion hooks from BaseCompleting.
 */
using System;
using System.Collections.Generic;
using Evolution.Enums;

namespace Evolution.Models
{
    [Serializable]
    public class ShuttleTasksModel : BaseCompleting
    {
        public ShuttleSubstageEnum substage;
        public List<ShuttleTaskModel> tasks;

        /// <summary>
        /// The constructor does not use inSubstage, so substage stays at its default and tasks
        /// stays null.
        /// </summary>
        public ShuttleTasksModel(ShuttleSubstageEnum inSubstage) { }
        public ShuttleTaskModel getActiveTask(ShuttleStageData inShuttleStageData) { return null; }
        public ShuttleTaskModel addTask(TaskType inTask, float inValue, float inCostToClick) { return null; }
        public string toString() { return null; }
        protected override bool completedAll() { return false; }
        public override void cheatCompleted() { }
    }
}
