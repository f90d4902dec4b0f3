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
    }
}
