/*
 * Shows a lab upgrade's grade as its multiplier, so a multiplier of 3 fills {0} in the localized
 * name as "x 3", above the localized description.
 */
using System;
using UnityEngine;
using Evolution;
using UnityEngine.UI;

public class LabUpgradeLowerPrice : LabUpgradeBase
{
    public override void RefreshWidget()
    {
        base.RefreshWidget();

        int multiplier = base.LabUpgradeMultiplier();
        upgradeGrade.text = Localizator.GetLoc(upgradeName).Replace("{0}", "x " + multiplier);

        upgradeDescr.text = Localizator.GetLoc(upgradeName + "_D"); 
    }

    public override void ApplyUpgrade() { }
}
