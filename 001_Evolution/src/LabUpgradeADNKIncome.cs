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
	}

	public override void ApplyUpgrade()
	{
	}
}
