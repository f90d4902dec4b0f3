/*
 * Shows and sells the combo multiple bonus. The refresh fills the row from the combo controller's
 * multiplier level, cost list and bonus list. The purchase charges the current level's coin cost
 * through the vault; in the callback it raises the level, updates stats and redraws.
 */
using UnityEngine;

public class UpgradeComboMult : UIBuyUpgradeWidget{

	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){
        int _comboLvl = evolutionController.ComboLineController.comboMultLvl;
        // This label is set before the guard, so it changes even when the row then hides.
        costLabel.text = "COMBO BONUS";

        // Past the last cost there is nothing to buy, and the row hides.
        if (_comboLvl >= evolutionController.ComboLineController._comboMultCost.Count)
        {
			this.gameObject.SetActive (false);
			return;
        }

        // The comparison is strictly greater: with a cost of 500, a balance of 500 coins leaves
        // the button disabled and 501 enables it.
        canpurchase = (decimal.Parse(vaultScript.coins.current.ToString()) >
				       evolutionController.ComboLineController._comboMultCost[_comboLvl]);

        thisButton.interactable = canpurchase;
        baseNumbers.text = "+ " + evolutionController.ComboLineController.comboBonusMult[_comboLvl];
        descriptionText.text = "Combo x" + evolutionController.ComboLineController.comboMultLvl;
        descriptioninfo.text = "Multiple Bonus";

        //White text above button
        costTextButton.text = evolutionController
            .ComboLineController._comboMultCost[(evolutionController.ComboLineController.comboMultLvl)].ToString();

        //Orange number left side
        string _totalSoFar = (evolutionController.ComboLineController.comboBonusMult[_comboLvl]).ToString("F2");
        // A whole bonus such as 3 shows as "3"; any other value keeps two decimals, so 0.25 gives
        // "0.25".
        if ((evolutionController.ComboLineController.comboBonusMult[_comboLvl] % 1 == 0)){
            _totalSoFar = (evolutionController.ComboLineController.comboBonusMult[_comboLvl]).ToString("F0");
        }
        basetext.text = "+ " + _totalSoFar;

        //Red number on bottom of panel
        string _total = (evolutionController.ComboLineController.comboBonusMult[_comboLvl + 1]).ToString("F2");
        if ((evolutionController.ComboLineController.comboBonusMult[_comboLvl + 1] % 1 == 0))
        {
            _total = (evolutionController.ComboLineController.comboBonusMult[_comboLvl + 1]).ToString("F0");
        }
        costText.text = "+ " + _total;
    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
        int _comboLvl = evolutionController.ComboLineController.comboMultLvl;

        if (_comboLvl >= evolutionController.ComboLineController._comboMultCost.Count)
        {
            return;
        }

        // The cost is read before the call, and the level rises only inside the callback.
        decimal _cost = evolutionController.ComboLineController._comboMultCost[_comboLvl];
        Evolution.Managers.StatsManager.VaultScript.ApplyCoinsChange(
            delegate (decimal _coins)
            {
                evolutionController.ComboLineController.comboMultLvl++;
                evolutionController.UpdateStats();
                RefreshWidget();
            },
            _cost);
	}
}
