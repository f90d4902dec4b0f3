/*
 * Upgrade widget that switches between its upgrade frame and a locked background based on the ad
 * cooldown, resets that cooldown on purchase and posts achievement 28 at level 30.
 */
using Evolution.Upgrades;

public class UpgradePig : UIBuyUpgradeWidget
{
	public override void RefreshWidget()
	{
		// The frame shows once adGCDTimer reaches adGCD. The activeSelf checks skip SetActive
		// calls that would change nothing.
		if (AdManager.instance.adGCDTimer >= AdManager.instance.adGCD)
		{
			if (!this.frameUpgrade.activeSelf)
			{
				this.frameUpgrade.SetActive(true);
			}
			if (this.showLockedBackground.activeSelf)
			{
				this.showLockedBackground.SetActive(false);
			}
		}
		else
		{
			if (this.frameUpgrade.activeSelf)
			{
				this.frameUpgrade.SetActive(false);
			}
			if (!this.showLockedBackground.activeSelf)
			{
				this.showLockedBackground.SetActive(true);
			}
		}
		// The info popup text is added only once per widget.
		if (!this.infoWidget.isInfoCreated)
		{
			this.infoWidget.AddInfo(this.itemNameText.text, "Your magic pig, for whom you summon coins during and after every tournament.", this.upgradeSprite.sprite, 240f);
		}
	}

	public override void ApplyUpgrade()
	{
		AdManager.instance.ResetTimer();
		base.ApplyUpgrade();
		// Reads the level after base.ApplyUpgrade runs, so the achievement posts with the purchase
		// that reaches 30.
		if (30 <= this.upgrade.currentLevel && !Achievement.Holder.IsUnlocked(28))
		{
			Achievement.Holder.Post(28, 1.0, "Level 30 summoned pig", true);
		}
		this.RefreshWidget();
	}

	public void ShowInfo()
	{
		this.UpdateInfo();
	}
}
