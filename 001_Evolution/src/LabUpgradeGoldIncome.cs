using System;
using UnityEngine;
using Evolution;
using Evolution.Models;

public class LabUpgradeGoldIncome : LabUpgradeBase
{
    public override void RefreshWidget()
    {
        base.RefreshWidget();

        int multiplier = base.LabUpgradeMultiplier();
        // The localized grade string carries a "{0}" placeholder; a multiplier of 3 renders as "x
        // 3".
        upgradeGrade.text = Localizator.GetLoc(upgradeName).Replace("{0}", "x " + multiplier);

        upgradeDescr.text = Localizator.GetLoc(upgradeName + "_D");
    }

    /// <summary>
    /// The creatures' coin income (BoosterManager.IncomeMultiplier, which each creature's income is
    /// recalculated with) is multiplied by the upgrade's multiplier.
    /// </summary>
    public override void ApplyUpgrade()
    {
        PersistentData.Instance.labUpgradeGoldIncomeValue = LabUpgradeMultiplier();
    }
}
