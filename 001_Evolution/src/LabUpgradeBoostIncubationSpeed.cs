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
	}

	public override void ApplyUpgrade()
	{
	}
}
