using UnityEngine;
using Telrania.Gothic;
using Evolution;
using SimpleJSON;
using Evolution.Models;
using Evolution.Formulas;
using UnityEngine.UI;

/// <summary>
/// Window for claiming a fixed 250 DNA from storage.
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
		// Each press grants 250 with no guard here. Hiding dnaObject once allClaimed is set is the
		// only limit shown.
		this._gameController.ActionResource("add", "dna", 250, "DNA_Storage");
		this._gameController.Analytics_Send("Claim_DNA_From_Storage", new JSONClass
		{
			{
				"count",
				"250"
			}
		}, false);
		this.RefreshValues();
	}

	public void RefreshValues()
	{
		this.dnaValueText.text = "250";
		this.dnaObject.SetActive(!this._gameController.model.dna.allClaimed);
	}

	[DagonInjection]
	private PersistentData _data;

	public Text dnaValueText;

	public GameObject dnaObject;
}
