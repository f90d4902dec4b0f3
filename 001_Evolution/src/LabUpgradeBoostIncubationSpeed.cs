using Evolution;
using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;

/// <summary>
/// Lab upgrade widget for incubation speed, built on LabUpgradeBase.
/// </summary>
public class LabUpgradeBoostIncubationSpeed : LabUpgradeBase
{
	public override void RefreshWidget()
	{
		base.RefreshWidget();

		// The incubation time is shorter by upgradeValue a level: 0.1 at level 2 shows "-20%".
		upgradeGrade.text = Localizator.GetLoc(upgradeName).Replace("{0}", "-" + Mathf.RoundToInt(currentLevel * upgradeValue * 100f) + "%");

		upgradeDescr.text = Localizator.GetLoc(upgradeName + "_D");
	}

	/// <summary>
	/// The incubation time of the biome's eggs (LabController.UpdateDestroyTimerSpan) is upgradeValue shorter a level.
	/// </summary>
	public override void ApplyUpgrade()
	{
		Evolution.Models.PersistentData.Instance.labUpgradeIncubationTimeValue[(int)biomeType] = currentLevel * upgradeValue;
	}
}
