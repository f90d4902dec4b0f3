using UnityEngine;
using System;

namespace Evolution.Models
{
    [Serializable]
    public struct WorldStruct
    {
        /// <summary>
        /// creaturesNum is stored separately from creaturesArray.Length. Nothing here keeps the two
        /// equal.
        /// </summary>
        public int creaturesNum;
        public CreatureStruct[] creaturesArray;

        public float parkingSpace;
        public bool AddParkingSpaceOk;
        public bool tryToKillCreature;
        public int[] zooStats;

        /// <summary>
        /// Парковка растёт до ступени inStep текущей ветки (CONST.PARKING_SPACES).
        /// </summary>
        public void addParkingSpace(int inStep)
        {
            parkingSpace = Math.Max(parkingSpace, CONST.PARKING_SPACES[(int)PersistentData.Instance.currentBranch, inStep]);
        }

        public void ResetSavedData()
        {
            this = default;
        }
    }
}
