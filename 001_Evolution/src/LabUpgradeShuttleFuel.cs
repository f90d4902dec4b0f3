using System;
using UnityEngine;
using Evolution;

public class LabUpgradeShuttleFuel : LabUpgradeBase
{
    public override void RefreshWidget()
    {
        base.RefreshWidget();

        // Shows grade as one plus the current level divided by ten with integer division, so
        // levels 0 to 9 read as 1 and 10 to 19 as 2.
        upgradeGrade.text = Localizator.GetLoc(upgradeName).Replace("{0}", ((currentLevel / 10) + 1) + "/" + maxLevel);

        upgradeDescr.text = Localizator.GetLoc(upgradeName + "_D");        
    }

    /// <summary>
    /// The launch needs upgradeValue less of its fuel a level.
    /// </summary>
    public override void ApplyUpgrade()
    {
        Evolution.Models.PersistentData.Instance.labUpgradeShuttleFuelValue = currentLevel * upgradeValue;
    }
}
