using Evolution;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lab upgrade widget for cheaper research, built on LabUpgradeBase.
/// </summary>
public class LabUpgradeCheaperResearch : LabUpgradeBase
{
	public override void RefreshWidget()
	{
		base.RefreshWidget();

		// Research is cheaper by upgradeValue a level: 0.1 at level 2 shows "-20%".
		upgradeGrade.text = Localizator.GetLoc(upgradeName).Replace("{0}", "-" + Mathf.RoundToInt(currentLevel * upgradeValue * 100f) + "%");

		upgradeDescr.text = Localizator.GetLoc(upgradeName + "_D");
	}

	/// <summary>
	/// The alien DNA prices of the lab upgrades and the biome levels are cheaper by upgradeValue a level.
	/// </summary>
	public override void ApplyUpgrade()
	{
		PersistentData.Instance.labUpgradeCheaperResearchValue = 1f - currentLevel * upgradeValue;
	}
}
