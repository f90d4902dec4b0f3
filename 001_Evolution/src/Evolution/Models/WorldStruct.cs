using UnityEngine;
using System;
using Newtonsoft.Json;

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

        [Serializable]
        public struct EvoSkinWorld
        {
            [JsonIgnore]
            public Sprite skinSprite;
        }

        public EvoSkinWorld[] evoSkinsWorld;
        public int currentEvoSkinWorld;

        /// <summary>
        /// Уровень существа в ячейке inSlot (0, если ячейка пуста).
        /// </summary>
        public int getEvoLevel(int inSlot)
        {
            return creaturesArray != null && inSlot < creaturesArray.Length ? creaturesArray[inSlot].level : 0;
        }

        /// <summary>
        /// Скин для ячейки inSlot: текущий скин мира (в creaturesArray — существа поля, их id не скины).
        /// </summary>
        public int getEvoSkin(int inSlot)
        {
            return currentEvoSkinWorld;
        }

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
