/*
 * Upgrade widget for the x10 tap that shows its tap value in the info popup once and posts
 * achievement 17 when its level reaches 10; UpgradeTap checks that achievement to enable its x10
 * button.
 */
using System;
using Evolution.Upgrades;

public class UpgradeX10Tap : UIBuyUpgradeWidget
{
	public override void RefreshWidget()
	{
		if (!this.infoWidget.isInfoCreated)
		{
			string text = "Each tap will generate {0} * {1}x<sprite=24>.";
			object[] array = new object[2];
			double currentValue = this.upgrade.currentValue;
			array[0] = ((currentValue != 0.0) ? NumberAbbreviator.Abbreviate((decimal)currentValue) : "0");
			array[1] = 1;
			string text2 = string.Format(text, array);
			this.infoWidget.AddInfo(this.itemNameText.text, text2, this.upgradeSprite.sprite, 240f);
		}
	}

	public override void ApplyUpgrade()
	{
		// The refresh and the achievement check both run before base.ApplyUpgrade, unlike the pig
		// and capacity widgets, which check levels after it.
		this.RefreshWidget();
		if (!Achievement.Holder.IsUnlocked(17) && 10 <= this.upgrade.currentLevel)
		{
			Achievement.Holder.Post(17, 1.0, "10 level x10 tap", true);
		}
		base.ApplyUpgrade();
	}
}
