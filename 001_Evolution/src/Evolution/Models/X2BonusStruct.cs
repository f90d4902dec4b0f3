/*
 * Serializable per-era timer array; a reset zeroes the timers in place and leaves a null array
 * null.
 */
using UnityEngine;
using System;

namespace Evolution.Models
{
    [Serializable]
    public struct X2BonusStruct
    {
        public float[] eraTimers;

        public void ResetSavedData()
        {
            if (eraTimers != null) System.Array.Clear(eraTimers, 0, eraTimers.Length);
        }
    }
}
