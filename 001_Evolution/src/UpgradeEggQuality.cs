using UnityEngine;

/// <summary>
/// Egg quality upgrade paid in DNA. It shows the buy view at 10 DNA or more, and the info view
/// below that.
/// </summary>
public class UpgradeEggQuality : UIBuyUpgradeWidget{
	public new UnityEngine.UI.Button[] thisButton;


	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){
        decimal _DNAinVault = decimal.Parse(vaultScript.dna.current.ToString());
        if (_DNAinVault >= 10)
        {
            // Every level past _percentCost hides the widget.
            if (gemIndex >= _percentCost.Length)
            {
                this.gameObject.SetActive(false);
                return;
            }

            canpurchase = (_DNAinVault >= _amountCost[gemIndex]);
            for (int i = 0; i < thisButton.Length; i++)
            {
				if (thisButton [i] != null) {
					thisButton [i].interactable = canpurchase;
				}
            }
            textDNA.text = "DNA Quality";
            // Formats 0.01 as a percent: "1%".
            costText.text = "+" + string.Format("{0:0.#%}", 0.01d);
            howToGetText.text = "Cost 10 DNA, Max 10 Bubbles";
            activeText.enabled = false;
            baseNumbers.text = "0.0%";


            textDNA.enabled = true;
            descriptionText.text = "DNA Quality:, Base Chance +0.01%";
            descriptioninfo.enabled = false;
            basetext.enabled = false;
            displayDNA.enabled = true;
            displayCost.enabled = true;
        }
        else
        {
            ShowInfo();
        }
    

    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
        decimal _DNAinVault = decimal.Parse(vaultScript.dna.current.ToString());
        PerkController evolutionPerks = evolutionController.EvolutionPerkController;

        // Enough DNA buys, as the refresh enables the button; otherwise the else branch below locks
        // the buttons and shows the not-enough-DNA text.
        if (_DNAinVault >= _amountCost[gemIndex])
        {
            dnaUpgradeLevel = evolutionPerks.dnaTierLevel;
            // Reads the next threshold only while one exists, to stay inside the array.
            if (dnaUpgradeLevel + 1 < appController.dnaEggRarityRewardThreshholds.Length)
            {
                nextDNALevel = appController.dnaEggRarityRewardThreshholds[dnaUpgradeLevel + 1];
            }
            notEnoughDNA.enabled = false;

            ///Changed to Apply DNA Change. There is too many things going on to account for, and DNA is rare.
            ///Better to use their functions so we can see what is happening if we ever need to.
            Evolution.Managers.StatsManager.VaultScript.ApplyDNAChange(
                delegate (decimal _dna)
                {
                    // Only the quality level goes up; dnaUpgradeLevel and nextDNALevel are only
                    // filled in above.
                    eggChestController.eggQualityLevel++;
                    evolutionController.UpdateStats();
                    RefreshWidget();
                },
                _amountCost[gemIndex],
                -1);     //The -1 just indicates we need to take away DNA.
        }
        else
        {
			for (int i = 0; i < thisButton.Length; i++) {
				if (thisButton [i] != null) {
					thisButton [i].interactable = false;
				}
			}
            descriptioninfo.text = "Chance to hatch Rare Eggs or receive better Runes";
            descriptioninfo.enabled = true;
            displayDNA.enabled = true;
            displayCost.enabled = true;
            notEnoughDNA.enabled = true;
            costTextButton.enabled = true;

            return;
        }
    }


    /// <summary>
    /// Shows the widget info
    /// </summary>
    public void ShowInfo()
    {
        int _eggQualityLvl = eggChestController.eggQualityLevel;

        // Hidden once the quality level runs past the maxLvlForCost list.
        if (appController.maxLvlForCost.Count <= _eggQualityLvl)
        {
            this.gameObject.SetActive (false);
			return;
        }

        baseNumbers.text = evolutionController.EvolutionPerkController.eggQualityPerk.rarityBoost.ToString("F1");

        // Also hidden when there is no lock for this level or its lock is not yet met (current
        // differs from required).
        if (_eggQualityLvl >= EggController.eggQualityLocks.Length ||
            EggController.eggQualityLocks [_eggQualityLvl] == null ||
            (EggController.eggQualityLocks[_eggQualityLvl].current != EggController.eggQualityLocks[_eggQualityLvl].required))
        {
            this.gameObject.SetActive (false);
        }
    }
}
