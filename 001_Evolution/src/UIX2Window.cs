using System;
using Dagon;
using Evolution.Managers.Boosters;
using Evolution.Managers.StatsManager;
using UnityEngine;
using UnityEngine.UI;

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

	[DagonInjection]
	private BoosterManager _boostController;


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
		// The countdown to the free X2 starts.
		secondsLeft = currentCounter = _gameController.X2_TIMER_BONUS;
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

		// At the countdown's end the X2 is applied, as for the video.
		if (secondsLeft <= 0) {
			_boostController.ActivateX2(_gameController.currentWorld, 5 * 60);
			CloseWindow();
		}
	}


	/// <summary>
	/// If the boost is already active the window is closed; otherwise a video gives X2 for 5 min.
	/// </summary>
	public void OnAdButtonPressed(){
		if (_boostController.GetBoostStatus (_gameController.currentWorld) != Status.ACTIVE) {
			AdManager.instance.ShowRewardedVideo(AdExtra.X2_BOOST, state => {
				if (state == AdState.Done) {
					_boostController.ActivateX2(_gameController.currentWorld, 5 * 60);
					CloseWindow();
				}
			});
		} else {
			CloseWindow();
			AudioController.PlaySfx(AudioController.SFX.ButtonPress.ToString());
		}
	}


	/// <summary>
	/// Boost X2 is purchased with GEMS
	/// </summary>
	public void OnGemsButtonPressed(){
		if (VaultScript._instance.gems.current >= gemCost) {
			// The boost, close, sound and thank-you popup all run inside the callback, after the
			// gems change is applied.
			Evolution.Managers.StatsManager.VaultScript.ApplyGemsChange (delegate (long _gems) {
				_boostController.ActivateX2(_gameController.currentWorld, 10 * 60);
				CloseWindow ();
				AudioController.PlaySfx("btn_pay");
				UIMessage.instance.Show ("Thank you for this payment!");
			},gemCost,0);
		} else {
			// Too few gems: the window closes and the no-gems window points to other ways to get gems.
			CloseWindow ();
			AudioController.PlaySfx(AudioController.SFX.ButtonPress.ToString());
			UIEnvironment.instance.noGems.Show ();
		}
	}
}
