/*
 * Serializable upgrade save data: one int level per upgrade, per-world step counters, a float cost
 * step, and the epic and unlocked arrays indexed by upgrade number. GetUnlocked reads unlocked
 * with a bounds fallback, and isUnlocked turns that value into a 0/1 flag.
 */
using System;
using UnityEngine;

namespace Evolution.Models
{
    [Serializable]
    public struct UpgradesStruct
    {
        public int eggSpawn;
        public int piggyBank;
        public int upgradeWorld1;
        public int upgradeWorld2;
        public int upgradeWorld3;
        public int upgradeWorld4;
        public int upgradeWorld5;
        public int upgradeWorld6;
        public int upgradeWorld7;
        public int upgradeWorld1Step;
        public int upgradeWorld2Step;
        public int upgradeWorld3Step;
        public int upgradeWorld4Step;
        public int upgradeWorld5Step;
        public int upgradeWorld6Step;
        public int upgradeWorld7Step;
        public int eggQuality;
        public int tapPower;
        public int merger;
        public int upgradeWorldCapacity;//обновление капасити
        public int eggQualityEpic;
        public int upgradex10chance;
        //новые улучшения
        public int upgradePigValue;
        public int upgradeComboLine;
        public int upgradeComboMult;
        public int upgradeCost;
        public float upgradeCostStep;
        public int upgradeDNABonus;
        public int upgradeDNADrop;

        /// <summary>
        /// Эпические улучшения и открытые ступени по номеру улучшения (CONST.UPGRADES_ORDER).
        /// </summary>
        public int[] epic;
        public int[] unlocked;

        public int GetUnlocked(int inId)
        {
            // A null array or an index past the end reads as 0 (locked). A negative index is not
            // guarded and would throw IndexOutOfRangeException.
            return unlocked != null && inId < unlocked.Length ? unlocked[inId] : 0;
        }

        /// <summary>
        /// 1, если улучшение открыто, иначе 0.
        /// </summary>
        public int isUnlocked(int inId)
        {
            return GetUnlocked(inId) > 0 ? 1 : 0;
        }

        public void ResetSavedData()
        {
            // Assigning default zeroes every number and sets epic and unlocked to null, so
            // GetUnlocked returns 0 until the arrays are assigned again.
            this = default;
        }
    }
}
