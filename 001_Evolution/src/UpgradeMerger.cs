using UnityEngine;

/// <summary>
/// Buys merger levels with gems. The cost table is indexed by the merger level, and the multiplier
/// table by gemIndex.
/// </summary>
public class UpgradeMerger : UIBuyUpgradeWidget{

	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){

		if (gemIndex >= gemCost.Length) {
			this.gameObject.SetActive (false);
			return;
		}

        decimal _gems = decimal.Parse(vaultScript.gems.current.ToString());
        // The gem cost is scaled down by 1e6: with a table value of 2,000,000, a multiplier of 1
        // and a factor of 5, the cost is 10 gems.
        float _mergeCost = (float)(gemCost[mergerController.mergerLevel] / 1000000d * BaseMultiplier * costMultiplier[gemIndex]);
        // Refresh needs strictly more gems than the cost and a level below the maximum; apply
        // needs only >=.
        canpurchase = ((_gems > (decimal)_mergeCost) && mergerController.mergerLevel < mergerController.maxMergerLevel);

        thisButton.interactable = canpurchase;
        thisButton2.interactable = canpurchase;
        //White above button 
        float _basefloat = BaseMultiplier * costMultiplier[gemIndex];
        costText.text = _basefloat.ToString ("N0");

        //Orange number left side
        /// CHANGED THIS TO Show the Level, 
        if (mergerController.mergerLevel <= 0)
        {
            basetext.text = "LET’S START !";
			baseNumbers.text = "LET’S START !";
        }
        else
        {
			basetext.text = "Lvl " + mergerController.mergerLevel;
			baseNumbers.text = "Lvl " + mergerController.mergerLevel;
        }

        //Red number on bottom of panel
		LastCost.text = (mergerController.mergerLevel + 1).ToString();
		costText.text = "LVL " + (mergerController.mergerLevel + 1).ToString();
        descriptionText.text = "DIRECT UPGRADE";
        descriptioninfo.text = "Body Primary Evolution Level";
        howToGetText.text = "Earn Rare Runes";
    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
        decimal _gems = decimal.Parse(vaultScript.gems.current.ToString());
        float _mergeCost = (float)(gemCost[mergerController.mergerLevel] / 1000000d * BaseMultiplier * costMultiplier[gemIndex]);
        if (_gems >= (decimal)_mergeCost)
        {
            // The level rises before the gem change is applied, not inside its callback.
            mergerController.mergerLevel++;
            Evolution.Managers.StatsManager.VaultScript.ApplyGemsChange(
                delegate (long _gm) 
                {
                    evolutionController.UpdateStats();
                    RefreshWidget();
                },
                (decimal)_mergeCost,
				10);				///This is EarnType.S. The Merger button was not updated to the new function. It should be as follows
									///E = 1,
									///S = 10,
        }else{
			Debug.LogError ("CHAMPIONS LEGACY MAC >> CANNOT AFFORD THIS ");
        }
    }
}
