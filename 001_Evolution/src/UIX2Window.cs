using System;
using AdvertisingBank;
using Evolution;
using Evolution.Managers.Boosters;
using UnityEngine;
using UnityEngine.UI;
using Evolution.Bean;
using Evolution.Controllers;
using Evolution.Controllers.Subcontrollers.Calculator.Cost;
using Evolution.Controllers.WorldController;

/// <summary>
/// Double-income offer window with a countdown bar, an ad option and a gem purchase option.
/// </summary>
public class UIX2Window : UIBaseWindow
{
	/// <summary>
	/// It manages the X2 informative window that is shown in FREE WALK. When it appears the Timer starts counting and after X secondas
	/// the X2 boost is automatically applied. There are 2 options to stop it first by watching an Ad or purchasing with Gems.
	/// </summary>
	public Text timerText;						/// Timer 
	public Image progressImage;					/// Progess of the Timer
	public Text gemCostText;					/// GEM cost to activate the X2 instantly
	public Text infoWatchText;					/// Text to show the Ad option
	public Text infoGemsText;					/// Text to show the purchase option
	public Button watchButton;					/// Image of the Button to watch an Ad
    public Button gemsButton;					/// Image of the Button to purchase with GEMs
	public int gemCost;							/// Cost to purchase With GEMS

	private BoostController _boostController;	

	/// <summary>
	/// Init
	/// </summary>
	private void Start()
	{
		/// Get Boost Manager
		MainController.InitController mainInit = delegate(MainController Controller)
		{
			// Runs through MainController.Init so the boost controller is taken once the main
			// controller has it.
			_boostController = Controller.boosterController;
		};      
		MainController.self.Init(mainInit);
	}


	/// <summary>
    /// When the X2 window pops up we read GEM price and set the UI components
	/// </summary>
	protected override void OnEnable()
    {
        base.OnEnable();
		// The two durations are fixed labels only; nothing here sets the boost length.
		infoWatchText.text = "X2 FOR 5 MIN.";
		infoGemsText.text = "X2 FOR 10 MIN.";
		gemCostText.text = gemCost.ToString ();
	}

	/// <summary>
	/// Update: The Timer component is shown is the remaining seconds 
	/// </summary>
	private void Update()
	{
		// secondsLeft and currentCounter are not declared in this class, so they come from
		// UIBaseWindow.
		secondsLeft -= Time.deltaTime;
		float _secLeft = secondsLeft * 1000;
		TimeSpan t = TimeSpan.FromMilliseconds(_secLeft);
		// Shows minutes and seconds only; hours are dropped, so 3700 seconds shows as 01:40.
		timerText.text = string.Format("{0:D2}:{1:D2}", t.Minutes, t.Seconds);

    	/// Progress bar
        progressImage.rectTransform.localScale = new Vector3(1 - ((currentCounter - secondsLeft) / currentCounter), 1, 1);
	}


	/// <summary>
	/// If the boost is already active the window is closed
	/// </summary>
	public void OnAdButtonPressed(){
		// Closes only when the X2 boost is already active; otherwise nothing happens here.
		if (_boostController.GetBoostStatus ((int)BoostEnum.X2_Collector) != Status.ACTIVE) {
		} else {
			CloseWindow();
			MainController.self.audioArray [10].Play ();
		}
	}


	/// <summary>
	/// Boost X2 is purchased with GEMS
	/// </summary>
	public void OnGemsButtonPressed(){
		// The gem total is read as text and then parsed, so the check needs that text to parse as
		// a number.
		if (decimal.Parse(GameController.instance.vaultScript.gemText.GetComponent<Evolution.Managers.StatsManager.VaultScript> ().gems.current.ToString ()) >= gemCost) {
			// The boost, close, sound and thank-you popup all run inside the callback, after the
			// gems change is applied.
			Evolution.Managers.StatsManager.VaultScript.ApplyGemsChange (delegate (long _gems) {
				_boostController.BuyUpgradeGems((int)BoostEnum.X2_Collector);
				CloseWindow ();
				MainController.self.audioArray [10].Play ();
				MainController.self.uiManager.uiPopUp.ShowPopUp ("BUY X2 BOOST","Thank you for this payment!",0);
			},gemCost,(int)EarnType.X);
		} else {
			// Too few gems: the window closes and a popup points to other ways to get gems.
			CloseWindow ();
			MainController.self.audioArray [10].Play ();
			MainController.self.uiManager.uiPopUp.ShowPopUp ("BUY X2 BOOST","Check the way to get GEMS playing on Championslegacy website.",0);
		}
	}
}
