/*
 * Drives one lab research entry. It reads unlock, lock and level state from NewResearchManager and
 * research metadata from ResearchDependencyStatsController, then shows the matching frame, texts
 * and buy button. RefreshWidget runs on every enable and picks one of three states: unlocked,
 * locked, or open for purchase. The press handlers unlock or level the research, redraw the widget
 * and save the game. Every lookup is keyed by controlUpgrade.instanceId.
 */
using System;
using Evolution.Upgrades;
using GameData.Controllers;
using GameData.Models;
using GameData.ResearchStats;
using UnityEngine;
using UnityEngine.UI;

public partial class UILabResearchWidgetBase : MonoBehaviour
{
	/// <summary>
	/// Supplies instanceId for every lookup, nextMaxLevel for the level text and spending, and the
	/// icon for the info popup.
	/// </summary>
	public LabUpgradeBase controlUpgrade;

	public Text nameText;

	public Text levelText;

	public Text costText;

	public Button buyButton;

	public Text costGemsText;

	public Image progressImage;

	public GameObject frameLocker;

	/// <summary>
	/// Filled with the result of CanAffordReserachAdvances while the entry is locked.
	/// </summary>
	public Text frameLockerText;

	public GameObject imageComplete;

	public GameObject frameUpgrade;

	public UIButtonInfoWidget infoWidget;

	public void OnEnable()
	{
		this.RefreshWidget();
	}

	public virtual void RefreshWidget()
	{
		// Cost texts update before the branch, so they refresh in all three states.
		this.UpdateCostValues();
		if (MonoBehaviourSingleton<NewResearchManager>.Instance.Unlocked(this.controlUpgrade.instanceId))
		{
			// frameUpgrade follows the Activated flag of the costs at the level stored in
			// GameDataController. ApplyUpgrade reads the level from NewResearchManager instead.
			if (MonoBehaviourSingleton<NewResearchManager>.Instance.GetUnlockAndSpendCosts(this.controlUpgrade.instanceId, MonoBehaviourSingleton<GameDataController>.Instance.Research.ResearchLevels[this.controlUpgrade.instanceId]).Activated)
			{
				this.frameUpgrade.SetActive(true);
			}
			else
			{
				this.frameUpgrade.SetActive(false);
			}
			this.frameLocker.SetActive(false);
			this.imageComplete.SetActive(true);
			this.buyButton.gameObject.SetActive(false);
			// progressImage may be unassigned; it is filled only when it is present.
			if (this.progressImage != null)
			{
				this.progressImage.fillAmount = 1f;
			}
		}
		else
		{
			this.frameUpgrade.SetActive(false);
			// Locked entries hide the buy button. Open entries show it and let ApplyUpgrade write
			// the name and level texts.
			if (MonoBehaviourSingleton<NewResearchManager>.Instance.IsLocked(this.controlUpgrade.instanceId))
			{
				this.frameLocker.SetActive(true);
				this.buyButton.gameObject.SetActive(false);
				Text text = this.frameLockerText;
				object[] array = new object[1];
				int num = 0;
				UpgradeBase upgrade = MonoBehaviourSingleton<ResearchDependencyStatsController>.Instance.ResearchIdToUpgradeBaseMap[this.controlUpgrade.instanceId];
				array[num] = MonoBehaviourSingleton<ResearchDependencyStatsController>.Instance.CanAffordReserachAdvances(upgrade, true);
				text.text = string.Format("Reserach {0} to Unlock", array);
			}
			else
			{
				this.frameLocker.SetActive(false);
				this.buyButton.gameObject.SetActive(true);
				this.ApplyUpgrade();
			}
		}
		// Runs in every state. When ApplyUpgrade did not run, the popup takes whatever nameText
		// already held.
		this.infoWidget.AddInfo(this.nameText.text, MonoBehaviourSingleton<ResearchDependencyStatsController>.Instance.ResearchIdToUpgradeBaseMap[this.controlUpgrade.instanceId].description, this.controlUpgrade.iconSprite.sprite, 240f);
	}

	public virtual void ApplyUpgrade()
	{
		int nextMaxLevel = this.controlUpgrade.nextMaxLevel;
		Text text = this.nameText;
		object[] array = new object[2];
		int num = 0;
		int instanceId = this.controlUpgrade.instanceId;
		UpgradeType type = MonoBehaviourSingleton<ResearchDependencyStatsController>.Instance.ResearchIdToUpgradeBaseMap[this.controlUpgrade.instanceId].type;
		array[num] = GameSettings.GetUpgradeNameByTypeID(type);
		array[1] = MonoBehaviourSingleton<NewResearchManager>.Instance.ResearchLevels[instanceId];
		// For example, a type name at level 3 gives "<name> 3", and a nextMaxLevel of 4 gives
		// "Upgrade to the next level: 4".
		text.text = string.Format("{0} {1}", array);
		string text2 = string.Format("Upgrade to the next level: {0}", nextMaxLevel);
		this.levelText.text = text2;
		this.imageComplete.SetActive(false);
	}

	private int GetGemCost()
	{
		int result = 0;
		// Locked entries cost the unlock price. Open entries cost the value from UseGemsForCosts
		// only when gems are allowed; otherwise the cost is 0.
		if (MonoBehaviourSingleton<NewResearchManager>.Instance.IsLocked(this.controlUpgrade.instanceId))
		{
			result = 0 + MonoBehaviourSingleton<NewResearchManager>.Instance.GetCostToUnlock(this.controlUpgrade.instanceId, MonoBehaviourSingleton<ResearchDependencyStatsController>.Instance.ResearchIdToUpgradeBaseMap[this.controlUpgrade.instanceId].type);
		}
		else if (MonoBehaviourSingleton<NewResearchManager>.Instance.AllowedToUseGems(this.controlUpgrade.instanceId))
		{
			result = MonoBehaviourSingleton<NewResearchManager>.Instance.UseGemsForCosts(this.controlUpgrade.instanceId);
		}
		return result;
	}

	private float GetADNACost()
	{
		float result = 0f;
		if (MonoBehaviourSingleton<NewResearchManager>.Instance.IsLocked(this.controlUpgrade.instanceId))
		{
			result = 0f + (float)MonoBehaviourSingleton<NewResearchManager>.Instance.GetCostToUnlock(this.controlUpgrade.instanceId, MonoBehaviourSingleton<ResearchDependencyStatsController>.Instance.ResearchIdToUpgradeBaseMap[this.controlUpgrade.instanceId].type);
		}
		else
		{
			UnlockAndSpendCosts researchCosts = MonoBehaviourSingleton<NewResearchManager>.Instance.GetResearchCosts(this.controlUpgrade.instanceId);
			// Each pass overwrites result, so it ends as Item1 of the last AnilinaCost entry. For
			// example, entries (10, 1) and (25, 2) give 25, and an empty array leaves 0.
			for (int i = 0; i < researchCosts.AnilinaCost.Length; i++)
			{
				ValueTuple<float, int> valueTuple = researchCosts.AnilinaCost[i];
				result = valueTuple.Item1;
			}
		}
		return result;
	}

	public virtual void OnUpgradePressed()
	{
		// A locked press unlocks the research and redraws the whole widget. An open press spends
		// for the level below nextMaxLevel (a nextMaxLevel of 4 passes 3), levels the dungeon
		// upgrader and redraws only the texts.
		if (MonoBehaviourSingleton<NewResearchManager>.Instance.IsLocked(this.controlUpgrade.instanceId))
		{
			MonoBehaviourSingleton<NewResearchManager>.Instance.Unlock(this.controlUpgrade.instanceId);
			this.RefreshWidget();
		}
		else
		{
			int score = this.controlUpgrade.nextMaxLevel - 1;
			MonoBehaviourSingleton<NewResearchManager>.Instance.SpendForResearch(this.controlUpgrade.instanceId, score);
			UpgradeManager.InstanceManager.DungeonUpgrader.LevelUp(this.controlUpgrade.instanceId, true);
			this.ApplyUpgrade();
		}
		// Saving after both branches keeps either change in the saved game.
		MonoBehaviourSingleton<GameController>.Instance.Save(false);
	}

	/// <summary>
	/// Mirrors OnUpgradePressed, with one added UseGemsForCosts call after the unlock or level-up
	/// and before the redraw.
	/// </summary>
	public virtual void OnUpgradeGemsPressed()
	{
		if (MonoBehaviourSingleton<NewResearchManager>.Instance.IsLocked(this.controlUpgrade.instanceId))
		{
			MonoBehaviourSingleton<NewResearchManager>.Instance.Unlock(this.controlUpgrade.instanceId);
			MonoBehaviourSingleton<NewResearchManager>.Instance.UseGemsForCosts(this.controlUpgrade.instanceId);
			this.RefreshWidget();
		}
		else
		{
			int score = this.controlUpgrade.nextMaxLevel - 1;
			MonoBehaviourSingleton<NewResearchManager>.Instance.SpendForResearch(this.controlUpgrade.instanceId, score);
			UpgradeManager.InstanceManager.DungeonUpgrader.LevelUp(this.controlUpgrade.instanceId, true);
			MonoBehaviourSingleton<NewResearchManager>.Instance.UseGemsForCosts(this.controlUpgrade.instanceId);
			this.ApplyUpgrade();
		}
		MonoBehaviourSingleton<GameController>.Instance.Save(false);
	}
}
