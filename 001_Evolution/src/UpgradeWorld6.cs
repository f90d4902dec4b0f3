/*
 * Upgrade widget for world 6. On its first applied purchase it adds 6 to the world capacity
 * upgrade, then runs the base purchase and writes its info text from the current value once.
 */
using Evolution.Upgrades;

public class UpgradeWorld6 : UIBuyUpgradeWidget
{
	public override void RefreshWidget()
	{
		if (!this.infoWidget.isInfoCreated)
		{
			string text = "Your taps will wake up {0}<sprite=22>.";
			object[] array = new object[1];
			double currentValue = this.upgrade.currentValue;
			array[0] = ((currentValue != 0.0) ? NumberAbbreviator.Abbreviate((decimal)currentValue) : "0");
			string text2 = string.Format(text, array);
			this.infoWidget.AddInfo(this.itemNameText.text, text2, this.upgradeSprite.sprite, 240f);
		}
	}

	public override void ApplyUpgrade()
	{
		// The incremented flag keeps the bonus to a single addition. If the capacity widget is
		// missing, the bonus is skipped but the flag is still set.
		if (!this.incremented)
		{
			UpgradeWorldCapacity upgradeBase = MonoBehaviourSingleton<UpgradesController>.Instance.GetUpgradeBase<UpgradeWorldCapacity>();
			if (upgradeBase != null)
			{
				upgradeBase.AddUpgradeAmount(6.0);
			}
			this.incremented = true;
		}
		base.ApplyUpgrade();
		this.RefreshWidget();
	}
}
