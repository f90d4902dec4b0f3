using UnityEngine;

/// <summary>
/// Gem-priced variant that adds an affordability check on top of the base refresh.
/// </summary>
public class UpgradeCost : UIBuyUpgradeWidget{

	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){ 

		base.RefreshWidget ();
        // Uses >=, so an exact gem balance is enough here; past the last step nothing is for sale.
        canpurchase = gemIndex < gemCost.Length && (decimal.Parse(vaultScript.gems.current.ToString()) >= gemCost[gemIndex]);
        thisButton.interactable = canpurchase;
        thisButton2.interactable = canpurchase;
    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
		base.ApplyUpgrade ();
	}
}
