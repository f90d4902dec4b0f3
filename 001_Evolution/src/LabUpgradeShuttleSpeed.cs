using System;
using UnityEngine;

public class LabUpgradeShuttleSpeed : LabUpgradeBase
{
    public override void RefreshWidget()
    {
        base.RefreshWidget();

        // Same grade maths as the fuel upgrade: level 25 gives 25 / 10 + 1 = 3, over
        // level.maxUpgrade.
        upgradeGrade.text = GetLocalizedString(upgradeID.ToString()).Replace("{0}", ((upgrade.GetCurrentLevel() /10) + 1) + "/" + level.maxUpgrade);

        upgradeDescr.text = GetLocalizedString(upgradeID + "_D");
    }

    /// <summary>
    /// Empty: applying this upgrade changes no state here.
    /// </summary>
    public override void ApplyUpgrade() { }
}
