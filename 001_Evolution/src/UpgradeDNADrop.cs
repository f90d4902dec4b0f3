/*
 * Shows and sells the DNA drop upgrade, which adds a chance of bonus DNA. The refresh sets the
 * button and the next level's drop chance. The purchase spends the base DNA cost through the
 * vault, then raises the level, updates stats, redraws and shows a short item-received window.
 */
using UnityEngine;

public class UpgradeDNADrop : UIBuyUpgradeWidget{

	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){
        // Once gemIndex runs past the gem cost list, the row hides.
        if (gemIndex >= gemCost.Length)
        {
            this.gameObject.SetActive(false);
            return;
        }

        decimal _dnaAmt = appController.dnaDropBaseCost;
        // An exact balance is enough here, since the comparison is >=.
        canpurchase = (decimal.Parse(vaultScript.dna.current.ToString()) >= _dnaAmt);

        PerkController.PerkVarData dnaDropData = appController.DnaDropPerk.GetDataFromIndex(gemIndex);
        // A perk still locked by an unknown condition cannot be bought, whatever the DNA balance.
        if (dnaDropData.isLockedByUnknown)
        {
            canpurchase = false;
        }

        thisButton.interactable = canpurchase;
        thisButton2.interactable = canpurchase;

        //White above button 
        float _basefloat = BaseMultiplier * costMultiplier[gemIndex];
        costText.text = _basefloat.ToString("N0");

        //Orange number left side
        baseNumbers.text = appController.DnaDropPerk.
            GetScoreAtLevel(evolutionController.DnaDropController.dnaDropLevel + 1, gemIndex).ToString("P1");

        descriptionText.text = "DNA Quantity";
        descriptioninfo.text = "Chance to find bonus DNA in any Egg or Rune Chest";

        //Red number on bottom of panel
        float _total = appController.DnaDropPerk.
            GetScoreAtLevel(evolutionController.DnaDropController.dnaDropLevel + 1, gemIndex);
        
        // P1 gives a percent with one decimal: 0.125 shows as "12.5%".
        costText.text = "+"+_total.ToString ("P1");
        LastCost.text = _total.ToString("P1");
    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
        decimal _dnaAmt = appController.dnaDropBaseCost;
        Evolution.Managers.StatsManager.VaultScript.ApplyDNAChange(
            delegate (decimal _dna)
            {
                evolutionController.DnaDropController.dnaDropLevel++;
                evolutionController.UpdateStats();
                RefreshWidget();
                // The copy of the item-received window is destroyed after 3 seconds.
                MonoBehaviour.Destroy(Instantiate(itemReceivedWindow), 3);
            },
            _dnaAmt,
			-1);
	}
}
