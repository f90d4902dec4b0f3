using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base for lab upgrade widgets; both virtual methods default to no-ops.
/// </summary>
public class LabUpgradeBase : MonoBehaviour
{
	public BiomeEnum biomeType;

	public int[] cost;
	public int[] gemCost;

	public string upgradeName;

	public int currentLevel;

	public int maxLevel;

	public float upgradeValue;
    
	public virtual void RefreshWidget() { }
    public virtual void ApplyUpgrade() { }
}
