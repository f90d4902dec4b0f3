using Evolution.Models;
using Evolution.Upgrades;

public class UpgradeWorldCapacity : UIBuyUpgradeWidget
{
	public override void RefreshWidget()
	{
		if (!this.infoWidget.isInfoCreated)
		{
			string text = "A world can only be awakened if the world awakening capacity upgrade is equal or greater than the world's number.";
			this.infoWidget.AddInfo(this.itemNameText.text, text, this.upgradeSprite.sprite, 240f);
		}
	}

	public override void ApplyUpgrade()
	{
		base.ApplyUpgrade();
		// Looks up the registered capacity widget rather than using this instance, and checks its
		// level after the purchase is applied.
		if (20 <= MonoBehaviourSingleton<UpgradesController>.Instance.GetUpgradeBase<UpgradeWorldCapacity>().upgrade.currentLevel && !Achievement.Holder.IsUnlocked(32))
		{
			Achievement.Holder.Post(32, 1.0, "Level 20 wake world capacity", true);
		}
		this.RefreshWidget();
	}
}
