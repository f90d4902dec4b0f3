/*
 * Trophy kinds. The seven era trophies come first, so RESET has the value 7 and the action-based
 * trophies follow it.
 */
using System;

namespace Evolution.Managers.Trophy
{
    [Serializable]
    public enum TrophyEnum
    {
        ERA1,
        ERA2,
        ERA3,
        ERA4,
        ERA5,
        ERA6,
        ERA7,

        RESET,
        COLLECT_GOLD_DNA,
        DAY_ENTER_GAME,
        ASCEND_ERA,
        OPEN_BOOSTERS,
        COMBO_BONUS,
        HATCH_ALIENS,
        UPGRADE_BIOMES,
        TROPHY_WORLD,
        TROPHY_COLONY

    }
}
