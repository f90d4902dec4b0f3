/*
 * Serializable skin record: branch, evolution level, value, visibility and world.
 */
using System;
using Evolution.Enums;

namespace Evolution.Models
{
    [Serializable]
    public class SkinModel
    {
        public BranchType branch;
        public int evoLevel;
        public int value;
        public bool visible;

        /// <summary>
        /// Мир, к которому относится скин.
        /// </summary>
        public int world;

        public bool match(SkinModel inItem) { return false; }
        /// <summary>
        /// Both static helpers use the science branch when no branch is passed.
        /// </summary>
        public static SkinModel createSkin(int inEvoLevel, BranchType inBranchType = BranchType.science) { return null; }
        public static int getHash(int inEvoLevel, BranchType inBranchType = BranchType.science) { return 0; }
        /// <summary>
        /// Get-only auto-property with no initializer, so it stays 0.
        /// </summary>
        public int hash { get; }
    }
}
