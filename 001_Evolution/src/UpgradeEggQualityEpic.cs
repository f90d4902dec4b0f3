using UnityEngine;

/// <summary>
/// Tiered DNA collective bonus. dnaTierLevel indexes dnaGroupHolders, and the last entry is the
/// final tier.
/// </summary>
public class UpgradeEggQualityEpic : UIBuyUpgradeWidget{

	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){
        PerkController evolutionPerks = evolutionController.EvolutionPerkController;
        decimal _DNAinVault = decimal.Parse(vaultScript.dna.current.ToString());
        int _tierLvl = evolutionPerks.dnaTierLevel;
        // Read before the final-tier check, so dnaTierLevel must already be below the count.
        PerkController.DnaGroupData temp = appController.dnaGroupHolders[_tierLvl];

		// Final tier: shows ACTIVE and the summary, with no cost or button text.
		if ((_tierLvl + 1) == appController.dnaGroupHolders.Count){
            displayDNA.enabled = true;
            descriptioninfo.enabled = false;
            basetext.enabled = false;
            textDNA.enabled = true;
            descriptionText.enabled = true;

            descriptionText.text = "DNA Collective Bonus, Final Upgrade";
            textDNA.text = "DNA Collective Bonus " + (_tierLvl + 1);
            activeText.text = "ACTIVE";
            activeText.enabled = true;
            costTextButton.enabled = false;
            costText.enabled = false;
            baseNumbers.enabled = true;

            //Get Max of Each Type of Egg to make this string.
            int counting = 0;
            // Counts the levels at or below PERK_LOCKED_LEVEL; the other branch has no effect on
            // the count.
            foreach (int _level in appController.maxLvlForCost)
            {
                if (_level <= PerkController.PERK_LOCKED_LEVEL)
                {
                    counting++;
                    continue;
                }
                if (counting == 0)
                {
                    continue;
                }
            }
            baseNumbers.text = "(" + temp.bonus.ToString("F0") + "% Rarity) (" + (temp._incrDecimal * 100).ToString("F0") + "% DNA Chance) (" + temp.egg + " Egg in "+ counting + ") (" + temp.slate + " Slate) (" + temp._gem + " Gem)";
        }
		else
        {
            // Shows the next tier, so index stays below the count because of the final-tier check
            // above.
            int index = _tierLvl + 1;
            // _incrDecimal formatted as a percent: 0.05 shows as "5%".
            costText.text = string.Format("{0:0.#%}", appController.dnaGroupHolders[index]._incrDecimal);
            thisButton.interactable = true;

            ///Formats Every DNA Group quality to one line, just chose what you want below. 
            displayDNA.enabled  = true;
            displayCost.enabled = true;
            textDNA.enabled     = true;
            descriptionText.enabled = true;

            string baseString;
            baseString = "DNA Collective Bonus " + (_tierLvl + 1) + ", " + "+ " + ((appController.dnaGroupHolders[index]._incrDecimal)).ToString("N2") + " chance, ";
            baseString = baseString + ("+" + (appController.dnaGroupHolders[index].bonus).ToString("F1")) + " rarity, ";
            baseString = baseString + ("+" + (appController.dnaGroupHolders[index].egg).ToString("F0")) + " rank egg, ";
            baseString = baseString + ("+" + (appController.dnaGroupHolders[index].slate).ToString("F0")) + " rank slate, ";
            baseString = baseString + ("+" + (appController.dnaGroupHolders[index]._gem).ToString("F0")) + " rank gem";

            /// This is the Description next to the Back ground, Explaining The entire purpose.
            descriptioninfo.text = "Incorporating DNA into Golden Eggs";

            /// This is LEFT Number, it describes The value, of the decimal percent
            basetext.text = "+" + ((appController.dnaGroupHolders[index]._incrDecimal) * 100).ToString("N2") + "%";

            /// This is the 40K DNA display text
            textDNA.text = baseString;

            /// This is the actual Cost (White) Displayed above the number
            costTextButton.text = ((appController.dnaGroupHolders[index]._decimalCost)).ToString("F0");
        }
    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
        decimal dnaInVault = decimal.Parse(vaultScript.dna.current.ToString());
        PerkController evolutionPerks = evolutionController.EvolutionPerkController;

        int _tierLvl = evolutionPerks.dnaTierLevel;
        // Nothing to buy at the final tier.
        if (_tierLvl + 1 == appController.dnaGroupHolders.Count)
        {
            return;
        }
        // The price of the next tier, the one the display shows and the purchase gives.
        decimal dnaAmt = appController.dnaGroupHolders[evolutionController.EvolutionPerkController.dnaTierLevel + 1].getDecimalCost();

        //Changed this to Apply DNA Change
        if (dnaInVault >= dnaAmt)
        {
            Evolution.Managers.StatsManager.VaultScript.ApplyDNAChange(
                delegate (decimal _dna)
                {
                    evolutionController.EvolutionPerkController.dnaTierLevel++;
                    evolutionController.UpdateStats();
                    RefreshWidget();
                },
				dnaAmt,
				-1);			///The -1 just indicates we need to take away DNA.
        }
        else
        {
            descriptioninfo.text = "Chance to hatch Rare Eggs or receive better Runes";
            descriptioninfo.enabled = true;
            displayDNA.enabled = true;
            displayCost.enabled = true;
            notEnoughDNA.enabled = true;
        }
    }
}
