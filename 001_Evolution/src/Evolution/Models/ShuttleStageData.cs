/*
 * Serializable record pairing a substage kind and a task index with the task itself.
 */
using System;
using Evolution.Enums;
namespace Evolution.Models
{
    [Serializable]
    public class ShuttleStageData
    {
        public ShuttleSubstageEnum substageType;
        public int indexTask;
        public ShuttleTaskModel task;
        public string toString() { return null; }
    }
}
