/*
 * Serializable creature record holding a level, an id and two state flags.
 */
using System;


namespace Evolution.Models
{
    [Serializable]
    public struct CreatureStruct
    {
        public int level;
        public int id;
        public bool isCosmicBlowUp;
        public bool isCollapsedRecently;
    }
}
