/*
 * Bonus kinds plus a serializable set of float timers: one for each boost and two double-income
 * timers.
 */
#region

using System;
using UnityEngine;

#endregion


namespace Evolution.Models
{
    public enum BonusType
    {
        none, coinBoost, gemSpawn, evoBoost
    }

    [Serializable]
    public struct BonusTimersStruct
    {
        public float coinBoost;
        public float gemSpawn;
        public float evoBoost;

        public float doublePlanetIncomeTimer;
        public float doubleCreatureIncomeTimer;
    }
}
