/*
 * Serializable trophy save data holding level and merge-count arrays and an unlock flag, which
 * ResetSavedData clears in place.
 */
using System;
using UnityEngine;

namespace Evolution.Models
{
    [Serializable]
    public struct TrophyDataStruct
    {
        public int[] trophyLevel;
        public float[] evosMerged;
        public bool isTrophyUnlocked;

        /// <summary>
        /// Уровни и счётчики обнуляются, длина массивов остаётся.
        /// </summary>
        public void ResetSavedData()
        {
            // A null array is skipped rather than allocated, so after a reset either array can
            // still be null.
            if (trophyLevel != null) System.Array.Clear(trophyLevel, 0, trophyLevel.Length);
            if (evosMerged != null) System.Array.Clear(evosMerged, 0, evosMerged.Length);
            isTrophyUnlocked = false;
        }
    }
}
