using UnityEngine;

namespace Evolution.Models
{
    /// <summary>
    /// One reward entry used when unpacking. No code checks these fields, so nothing
    /// here keeps min at or below max or sets a range for chance.
    /// </summary>
    public struct UnpackConfigItem
    {
        public RewardType type;
        public int min;
        public int max;
        public int chance;
        public int permanent;
    }
}
