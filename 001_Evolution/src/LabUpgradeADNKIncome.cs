using Evolution;
using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lab upgrade widget for ADNK income, built on LabUpgradeBase.
/// </summary>
public class LabUpgradeADNKIncome : LabUpgradeBase
{
	public override void RefreshWidget()
	{
		base.RefreshWidget();

		// As the gold income: a multiplier of 2 shows as "x 2".
		upgradeGrade.text = Localizator.GetLoc(upgradeName).Replace("{0}", "x " + LabUpgradeMultiplier());

		upgradeDescr.text = Localizator.GetLoc(upgradeName + "_D");
	}

	/// <summary>
	/// The zoo's alien DNA income (LabController's alienDNAPS) is multiplied by the upgrade's multiplier.
	/// </summary>
	public override void ApplyUpgrade()
	{
		Evolution.Models.PersistentData.Instance.labUpgradeADNKIncomeValue = LabUpgradeMultiplier();
	}
}
