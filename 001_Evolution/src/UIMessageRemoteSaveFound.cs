using System;
using Evolution.Models;
using GameData.Controllers;
using UnityEngine.UI;

public class UIMessageRemoteSaveFound : UIBaseWindow
{
	public Text timePlayedText;

	public Text coinsValueText;

	public Text gemsValueText;

	public PersistentData data;

	public AGameDataController controller;

	/// <summary>
	/// The gem count is stored as text and parsed back in OnYesPressed.
	/// </summary>
	public void Init(float timePlayed, float coins, float gems)
	{
		this.timePlayedText.text = GameController.PresentTime(timePlayed);
		this.coinsValueText.text = ((coins != 0f) ? NumberAbbreviator.Abbreviate(coins) : "0");
		this.gemsValueText.text = gems.ToString();
	}

	public void OnYesPressed()
	{
		// The label holds a float's text (a decimal point or an exponent), so it is read back as one.
		this.data.gems = (int)float.Parse(this.gemsValueText.text);
		// Restores the save with the gem count parsed from the label; the window hides only after
		// the restore.
		this.controller.RestoreBackup(this.data);
		this.Hide();
	}

	public void OnNoPressed()
	{
		// Declining deletes the remote backup, so the prompt cannot restore it later.
		this.controller.DeleteBackup();
		this.Hide();
	}
}
