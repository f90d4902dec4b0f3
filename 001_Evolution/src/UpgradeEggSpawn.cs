using UnityEngine;

/// <summary>
/// Spawn speed levels unlocked with honor points; this widget only displays, since its apply method
/// is empty.
/// </summary>
public class UpgradeEggSpawn : UIBuyUpgradeWidget{

	/// <summary>
	/// Refreshs the Widget
	/// </summary>
	public override void RefreshWidget(){
        int _eggSpawnLvl = eggChestController.eggSpawnLevel;

        // Past the last lock or unlock, the widget is hidden unless custom honor is on, in which
        // case it shows the level 9 spawn cap.
        if (_eggSpawnLvl >= EggController.spawnHonorLocks.Length || _eggSpawnLvl >= appController.honorPtUnlocks.Count)
        {
			if (appController.isCustomHonor == false) {
				this.gameObject.SetActive (false);
			} else {
				descriptioninfo.text = "";
				descriptioninfo.enabled = false;
				baseNumbers.text = appController.HonorPtPerkController.GetDataFromLevel(9).maxSpawnLevel.ToString();
			}
            return;
        }
        // This text is replaced a few lines below.
        descriptioninfo.text = "Eggs & Rune Chests Spawn Faster on Screen";
        baseNumbers.text = appController.HonorPtPerkController.GetDataFromLevel(_eggSpawnLvl).maxSpawnLevel.ToString();

        /// This is the text way in left corner of the box, and the white number
        descriptionText.text = "Spawn Level ";
        descriptioninfo.text = "Unlock with HONOR POINTS";

        textDNA.text =  "Lvl "+ _eggSpawnLvl;
        howToGetText.text = "Cost " + appController.honorPtUnlocks[_eggSpawnLvl] + ". " + evolutionController.HonorPtController.HonorPT + " Owned";
    }

    /// <summary>
    /// Applies the selected upgrade and refresh the widget
    /// </summary>
    public override void ApplyUpgrade(){
    }

    /// <summary>
    /// Shows the info.
    /// </summary>
    public void ShowInfo(){ 
    }
}
