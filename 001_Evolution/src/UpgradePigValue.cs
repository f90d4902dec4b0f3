/// <summary>
/// Upgrade widget for the pig gem value that adds its fixed info text once and refreshes after each
/// purchase.
/// </summary>
public class UpgradePigValue : UIBuyUpgradeWidget
{
	public override void RefreshWidget()
	{
		if (!this.infoWidget.isInfoCreated)
		{
			this.infoWidget.AddInfo(this.itemNameText.text, "Determines the amount of gems obtained by completing the Summon Pig run.", this.upgradeSprite.sprite, 240f);
		}
	}

	public override void ApplyUpgrade()
	{
		base.ApplyUpgrade();
		this.RefreshWidget();
	}
}
