/*
 * Shows and sells the combo line bonus. The refresh reads the combo controller's level, cost list
 * and bonus list to fill the labels and enable the button. The purchase charges coins through the
 * vault; in the callback it raises the level, updates stats and refreshes the row again.
 */
using UnityEngine;

public class UpgradeComboLine : UIBuyUpgradeWidget{


	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){
        int _comboLvl = evolutionController.ComboLineController.comboLvl;

        // With no cost list, or with the level past its last cost, there is nothing left to buy,
        // so the row hides itself.
        if (evolutionController.ComboLineController.comboCost == null ||
            _comboLvl >= evolutionController.ComboLineController.comboCost.Count)
        {
			this.gameObject.SetActive (false);
            return;
        }

        // The comparison is strict, so coins equal to the cost are not enough. The vault value is
        // turned into text and parsed so it can be compared as a decimal.
        canpurchase = (decimal.Parse(vaultScript.coins.current.ToString()) >
				       evolutionController.ComboLineController.comboCost[_comboLvl]);

        thisButton.interactable = canpurchase;
        baseNumbers.text = "+ " + evolutionController.ComboLineController.bonusMult[_comboLvl];
        descriptionText.text = "Combo x" + evolutionController.ComboLineController.comboLvl;
        descriptioninfo.text = "Line Bonus";

        //White text above button
        costTextButton.text = evolutionController.ComboLineController.
            comboCost[(evolutionController.ComboLineController.comboLvl)].ToString();

        //Orange number left side
        string _totalSoFar = (evolutionController.ComboLineController.bonusMult[_comboLvl]).ToString("F2");
        // Whole values drop the decimals: 2 shows as "2", while 1.5 shows as "1.50".
        if ((evolutionController.ComboLineController.bonusMult[_comboLvl] % 1 == 0))
        {
            _totalSoFar = (evolutionController.ComboLineController.bonusMult[_comboLvl]).ToString("F0");
        }
        basetext.text = "+ " + _totalSoFar;

        //Red number on bottom of panel
        string _total = (evolutionController.ComboLineController.bonusMult[_comboLvl + 1]).ToString("F2");
        // The bonus one index past the current level is what this purchase would give.
        if ((evolutionController.ComboLineController.bonusMult[_comboLvl + 1] % 1 == 0))
        {
            _total = (evolutionController.ComboLineController.bonusMult[_comboLvl + 1]).ToString("F0");
        }
        costText.text = "+ " + _total;
    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
        int _comboLvl = evolutionController.ComboLineController.comboLvl;

        if (evolutionController.ComboLineController.comboCost == null ||
            _comboLvl >= evolutionController.ComboLineController.comboCost.Count)
        {
            return;
        }

        // The charge is the cost the guard and labels use; the level rises only in the callback.
        decimal _cost = evolutionController.ComboLineController.comboCost[_comboLvl];
        Evolution.Managers.StatsManager.VaultScript.ApplyCoinsChange(
            delegate (decimal _coins) 
            {
                evolutionController.ComboLineController.comboLvl++;
                // Stats are recomputed before the redraw, so the row then shows the new level's
                // cost and bonus.
                evolutionController.UpdateStats();
                RefreshWidget();
            },
            _cost);
    }
}
