/*
 * Each press moves 250 from the stored pool to the player's alien DNA through the game controller
 * and logs it, and the claim object hides once less than 250 remains.
 */
using UnityEngine;
using Evolution;
using Evolution.Models;
using UnityEngine.UI;

/// <summary>
/// Window for claiming a fixed 250 DNA from storage (the save's alienDNAStored).
/// </summary>
public class UIStorageDNA : UIBaseWindow
{
	protected override void OnEnable()
	{
		base.OnEnable();
		this.RefreshValues();
	}

	public void OnGetPressed()
	{
		this._data.alienDNAStored -= 250;
		this._gameController.AddAlienDNA(250);
		AnalyticsManager.instance.LogEvent("Claim_DNA_From_Storage", "count", 250);
		this.RefreshValues();
	}

	public void RefreshValues()
	{
		this.dnaValueText.text = "250";
		this.dnaObject.SetActive(this._data.alienDNAStored >= 250);
	}

	[DagonInjection]
	private PersistentData _data;

	public Text dnaValueText;

	public GameObject dnaObject;
}
