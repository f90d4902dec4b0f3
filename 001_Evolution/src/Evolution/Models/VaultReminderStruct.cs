/*
 * Serializable flags, one bool per numbered mark from 500 to 10000, plus a silence switch;
 * ResetSavedData sets all of them to false.
 */
using System;

namespace Evolution.Models
{
    [Serializable]
    public struct VaultReminderStruct
    {
        public bool _500;
        public bool _1000;
        public bool _1500;
        public bool _2000;
        public bool _2500;
        public bool _5000;
        public bool _10000;

        public bool silence;

        public void setSilence(bool inSilence)
        {
            silence = inSilence;
        }

        public void ResetSavedData()
        {
            this = default;
        }
    }
}
