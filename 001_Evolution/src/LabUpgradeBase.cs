using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;
using System.Reflection;
using Evolution;
using Evolution.Models;

/// <summary>
/// Base for lab upgrade widgets (the lab's LabUpgrades rows): the row shows its prices, its buttons buy the
/// next level, and ApplyUpgrade (a no-op here) gives the level its effect.
/// </summary>
public class LabUpgradeBase : MonoBehaviour
{
	public BiomeEnum biomeType;

	public int[] cost;
	public int[] gemCost;

	public string upgradeName;

	/// <summary>
	/// The level, kept in the save's field named upgradeName (the biomeType's entry where the field holds one per biome).
	/// </summary>
	public int currentLevel
	{
		get
		{
			object slot = saveSlot.GetValue(PersistentData.Instance);
			return slot is int[] levels ? levels[(int)biomeType] : (int)slot;
		}
		set
		{
			if (saveSlot.GetValue(PersistentData.Instance) is int[] levels)
				levels[(int)biomeType] = value;
			else
				saveSlot.SetValue(PersistentData.Instance, value);
		}
	}

	public int maxLevel;

	public float upgradeValue;

	public Text upgradeGrade;
	public Text upgradeDescr;
	public Text costText;
	public Text costGemsText;
	public Button buyButton;
	public Button buyGemsButton;

	private FieldInfo saveSlot => typeof(PersistentData).GetField(upgradeName);

	private void OnEnable()
	{
		RefreshWidget();
	}

	/// <summary>
	/// The row's prices of the next level, in alien DNA and in gems.
	/// </summary>
	public virtual void RefreshWidget()
	{
		costText.text = currentLevel < maxLevel ? NumberAbbreviator.Abbreviate(GetCost()) : "MAX";
		costGemsText.text = currentLevel < maxLevel ? gemCost[currentLevel].ToString() : "MAX";
	}

    public virtual void ApplyUpgrade() { }

	/// <summary>
	/// The multiplier at the current level: one, and upgradeValue more each level.
	/// </summary>
	protected int LabUpgradeMultiplier()
	{
		return Mathf.RoundToInt(1f + currentLevel * upgradeValue);
	}

	/// <summary>
	/// The next level's price in alien DNA, cheaper with the cheaper research upgrade.
	/// </summary>
	private float GetCost()
	{
		return cost[currentLevel] * PersistentData.Instance.labUpgradeCheaperResearchValue;
	}

	/// <summary>
	/// The next level for alien DNA; refused when short.
	/// </summary>
	public void OnUpgradePressed()
	{
		if (currentLevel >= maxLevel)
			return;
		if (PersistentData.Instance.alienDNA < GetCost())
		{
			UIMessage.instance.Show(Localizator.GetLoc("NotEnoughGenes"));
			return;
		}
		PersistentData.Instance.alienDNA -= GetCost();
		LevelUp();
	}

	/// <summary>
	/// The next level for gems; refused when short.
	/// </summary>
	public void OnUpgradeGemsPressed()
	{
		if (currentLevel >= maxLevel)
			return;
		if (!GameController.instance.SpendGems(gemCost[currentLevel]))
		{
			UIMessage.instance.Show(Localizator.GetLoc("NotEnoughGems"));
			return;
		}
		LevelUp();
	}

	private void LevelUp()
	{
		currentLevel++;
		ApplyUpgrade();
		RefreshWidget();
		PersistentData.Instance.Save();
	}
}
