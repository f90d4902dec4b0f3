using System;
using UnityEngine;
using Evolution;
using Evolution.Models;

public class LabUpgradeShuttleSpeed : LabUpgradeBase
{
    public override void RefreshWidget()
    {
        base.RefreshWidget();

        // Same grade maths as the fuel upgrade: level 25 gives 25 / 10 + 1 = 3, over
        // maxLevel.
        upgradeGrade.text = Localizator.GetLoc(upgradeName).Replace("{0}", ((currentLevel /10) + 1) + "/" + maxLevel);

        upgradeDescr.text = Localizator.GetLoc(upgradeName + "_D");
    }

    /// <summary>
    /// The shuttle's speed bonus: upgradeValue a level, 0 at level 0.
    /// </summary>
    public override void ApplyUpgrade()
    {
        PersistentData.Instance.labUpgradeShuttleSpeedValue = currentLevel * upgradeValue;
    }
}
