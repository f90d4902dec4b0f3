using System;
using System.Collections.Generic;
using Evolution.Enums;
using UnityEngine;

namespace Evolution.Models
{
    /// <summary>
    /// Карта зоопарка: существа на ней, место и точки появления.
    /// </summary>
    [Serializable]
    public class ZooModel
    {
        [Serializable]
        public class ActiveArea
        {
            public Vector2 spawnPosition;
            public Vector2 smallAreaSpawn;
            public List<float> posX = new List<float>();
            public List<float> posY = new List<float>();
        }

        public List<ZooCreatureModel> creatures = new List<ZooCreatureModel>();

        /// <summary>
        /// Существа, ушедшие с карты, с их особенностями.
        /// </summary>
        public List<ZooCreatureModel> extractedMobs = new List<ZooCreatureModel>();
        public ActiveArea activeArea = new ActiveArea();

        /// <summary>
        /// Сторона открытой части карты, в клетках.
        /// </summary>
        public int size = 10;
        public int currentUsedSpace;
        public bool worldChestCanBeOpened;

        public void AddCreaturesModel(ZooCreatureModel inModel)
        {
            creatures.Add(inModel);
        }

        public void RemoveCreatureModel(ZooCreatureModel inModel)
        {
            creatures.Remove(inModel);
        }

        public void extractMob(ZooCreatureModel inPerk)
        {
            if (inPerk != null)
                extractedMobs.Add(inPerk);
        }

        /// <summary>
        /// Существо случайного вида и размера.
        /// </summary>
        public ZooCreatureModel RandomMobGenerate()
        {
            int types = Enum.GetValues(typeof(ZooCreatureEnum)).Length;
            return RandomMobGenerate(BranchType.nothing, UnityEngine.Random.Range(0, types));
        }

        /// <summary>
        /// Существо вида inType (номер ZooCreatureEnum) размером 1x1.
        /// </summary>
        public ZooCreatureModel RandomMobGenerate(BranchType inBranchType, int inType)
        {
            ZooCreatureEnum type = (ZooCreatureEnum)inType;
            return new ZooCreatureModel { type = type, id = type.ToString(), size = ZooCreatureSize.S1x1, unlockSpawning = true };
        }
    }
}
