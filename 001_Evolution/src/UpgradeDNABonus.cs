using UnityEngine;

/// <summary>
/// DNA reward upgrade that spends all the DNA held, not a fixed price.
/// </summary>
public class UpgradeDNABonus : UIBuyUpgradeWidget{
	
	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){

		// Hidden once gemIndex runs past the gem cost table.
		if (gemIndex >= gemCost.Length) {
			this.gameObject.SetActive (false);
			return;
		}


        decimal _dnaAmt = decimal.Parse(vaultScript.dna.current.ToString());
        // Any positive DNA enables the button, but a perk locked by isLockedByUnknown overrides
        // this.
        canpurchase = (_dnaAmt > 0);

        PerkController.PerkVarData dnaRewardData = appController.DnaRewardPerk.GetDataFromIndex(gemIndex);
        if (dnaRewardData.isLockedByUnknown)
        {
            canpurchase = false;
        }

        thisButton.interactable = canpurchase;
        thisButton2.interactable = canpurchase;

        //White above button 
        float _basefloat = BaseMultiplier * costMultiplier[gemIndex];
        costText.text = _basefloat.ToString ("N0"); 
		descriptionText.text = "DNA Amount";

        //Orange number left side
        baseNumbers.text = appController.DnaRewardPerk.GetScoreAtLevel(evoController.DnaRewardController.dnaRewardLevel +1 , gemIndex).ToString("P0");

        howToGetText.text = "Earn with your next level";


        //Red number on bottom of panel
        float _total = appController.DnaRewardPerk.GetScoreAtLevel(evoController.DnaRewardController.dnaRewardLevel + 1, gemIndex);
		LastCost.text = _total.ToString ("P0");
	}

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade()
    {
        // The whole balance is the charge, so each purchase empties the DNA vault.
        decimal _dnaAmt = decimal.Parse(vaultScript.dna.current.ToString());

        //Changed this to Apply DNA Change. DNA is a rare currency, use the "function"s they have incase anything ever needs to check values.
        //Don't need a popup anymore, as we are not paying any gems. Just check to see there is something to grab
        if (_dnaAmt > 0)
        {
            Evolution.Managers.StatsManager.VaultScript.ApplyDNAChange(
                delegate (decimal _dna)
                {
                    evoController.DnaRewardController.dnaRewardLevel++;
                    evoController.UpdateStats();
                    RefreshWidget();
                },
                _dnaAmt,
                -1);				///The -1 just indicates we need to take away DNA.
        }
    }
}
