/*
 * Tap upgrade widget that writes its info text once, using the current value and a fixed
 * multiplier of 1, and enables the x10 and x100 buttons.
 */
using Evolution.Upgrades;

public class UpgradeTap : UIBuyUpgradeWidget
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
		// The level minus one must exceed 9, so level 11 plus achievement 17 enables x10; likewise
		// level 101 plus achievement 18 enables x100.
		if (9 < this.upgrade.currentLevel - 1 && Achievement.Holder.IsUnlocked(17))
		{
			this.addition10Button.interactable = true;
		}
		if (99 < this.upgrade.currentLevel - 1 && Achievement.Holder.IsUnlocked(18))
		{
			this.addition100Button.interactable = true;
		}
	}
}
