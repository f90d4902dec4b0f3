/*
 * Keeps the lab research values, each in a ValueModel box so holders of the box see later changes,
 * and turns egg counts into a coin amount. Values set without an argument start at the type
 * default, zero.
 */
using System;

namespace Evolution.Models
{
    /// <summary>
    /// Исследования лаборатории: их значения.
    /// </summary>
    [Serializable]
    public class ResearchModel
    {
        public ValueModel<float> eggCooldownTime = new ValueModel<float>(10f);
        public ValueModel<int> levelEgg = new ValueModel<int>(1);
        public ValueModel<int> epic = new ValueModel<int>(5);
        public ValueModel<float> eggLevel1 = new ValueModel<float>(1f);
        /// <summary>
        /// eggLevel2 to eggLevel4 use the empty constructor, so they start at 0 while eggLevel1
        /// starts at 1.
        /// </summary>
        public ValueModel<float> eggLevel2 = new ValueModel<float>();
        public ValueModel<float> eggLevel3 = new ValueModel<float>();
        public ValueModel<float> eggLevel4 = new ValueModel<float>();
        public ValueModel<float> goo = new ValueModel<float>();
        /// <summary>
        /// Starts at the largest float, not at zero or one like the other fields.
        /// </summary>
        public ValueModel<float> smartEggs = new ValueModel<float>(float.MaxValue);
        public ValueModel<float> EggSellCoinMult = new ValueModel<float>(1f);
        public ValueModel<float> ResourcefulPeople = new ValueModel<float>();
        public ValueModel<float> multpurposeTransmutation = new ValueModel<float>(1f);
        public ValueModel<int> hiddenInformation = new ValueModel<int>();
        public ValueModel<int> spottedOnce = new ValueModel<int>();
        public ValueModel<int> specialistAgency = new ValueModel<int>();
        public ValueModel<float> maximumStorageMultiplier = new ValueModel<float>(1f);
        public ValueModel<int> goldenMagic = new ValueModel<int>();
        public ValueModel<int> shadowPower = new ValueModel<int>();
        public ValueModel<int> marketingCompany = new ValueModel<int>();

        /// <summary>
        /// ResourcefulPeople starts at 0, so this stays false until something sets its value above
        /// zero.
        /// </summary>
        public bool IsResourcefulPeopleEnable => ResourcefulPeople.value > 0f;

        /// <summary>
        /// Монеты за яйца: по одной за обычное, эпические и вознесённые — вдвое и втрое.
        /// </summary>
        public float GetCoinCost(int inCount, int inEpicSpawned, int inAscendSpawned)
        {
            // Epic and ascended eggs are added on top of inCount. For 10 eggs with 2 epic and 1
            // ascended, the result is 10 + 4 + 3 = 17.
            return inCount + 2 * inEpicSpawned + 3 * inAscendSpawned;
        }
    }
}
