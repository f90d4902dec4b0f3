using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lab upgrade widget for cheaper research, built on LabUpgradeBase.
/// </summary>
public class LabUpgradeCheaperResearch : LabUpgradeBase
{
	public override void RefreshWidget()
	{
	}

	public override void ApplyUpgrade()
	{
	}
}
