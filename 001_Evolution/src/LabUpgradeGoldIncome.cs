using System;
using UnityEngine;

public class LabUpgradeGoldIncome : LabUpgradeBase
{
    public override void RefreshWidget()
    {
        base.RefreshWidget();

        int multiplier = base.LabUpgradeMultiplier();
        // The localized grade string carries a "{0}" placeholder; a multiplier of 3 renders as "x
        // 3".
        upgradeGrade.text = GetLocalizedString(upgradeID.ToString()).Replace("{0}", "x " + multiplier);

        upgradeDescr.text = GetLocalizedString(upgradeID + "_D");
    }

    public override void ApplyUpgrade()
    {
        // The base income is recalculated before the planets so that each planet's Recalc can draw
        // on the new value.
        Game.instance.progressController.CalcBaseIncome();

        // There may be no world loaded yet, so the planet pass is skipped and only the base income
        // changes.
        if(Game.instance.worldController.GetWorld() != null)
        {
            Game.instance.worldController.GetWorld().planets.ForEach(p => p.income.Recalc());
        }
    }
}
