/*
 * Drives the shuttle screen: building the ship in stages of three resource branches each, watching
 * fuel and crew before launch, then running a timed flight with optional video or gem warps and a
 * cargo reward at the end. Construction starts in OnConstructionClick, which picks the active
 * stage and prices an instant build. It ends through OnFinishInstantPressed or OnFinishStageClick,
 * both of which call FinishStage, and FinishStage calls ResetProgress after the last stage. A
 * launch runs OnLaunchPressed, AnimDelay, a warp button, WarpJump, OnCompleteExpeditionPressed and
 * then OnTakeCargoPressed. Update and LateUpdate poll the shuttle controller and save model each
 * frame, and most of the state read and written lives there.
 */
using DG.Tweening;
using UnityEngine;
using Evolution;
using System.Collections;
using Evolution.Models;
using UnityEngine.UI;
using Evolution.GameMenus;
using Evolution.Managers;

public class UIShuttle : UIBaseWindow
{
	protected override void OnEnable()
	{
		base.OnEnable();
		this.RefreshWidgets();
		// A flight under way (one started before a restart) shows as the flight.
		if (this._gameController.model.shuttle.flying.isStarted() && !this.shuttleParent.gameObject.activeSelf)
			this.WarpJump(0f);
	}

	/// <summary>
	/// Fires the stage animator trigger named after the level; for example, id 2 sets "LEVELUP2".
	/// </summary>
	public void LevelUp(int id)
	{
		this.shuttleStagesAnimator.SetTrigger("LEVELUP" + id.ToString());
	}

	private void Start()
	{
		this.RefreshWidgets();
	}

	/// <summary>
	/// Rebuilds the construction view by refreshing every stage and crew widget, then asks the
	/// shuttle controller to refresh its launch state.
	/// </summary>
	public void RefreshWidgets()
	{
		// Integer Random.Range excludes its maximum, so the capsule lands at x 0 to 399 and y −300
		// to 299, re-rolled on every refresh.
		this.capsuleIcon.transform.localPosition = new Vector3((float)UnityEngine.Random.Range(0, 400), (float)UnityEngine.Random.Range(-300, 300), 0f);
		for (int i = 0; i < this.stageWidgets.Length; i++)
		{
			this.stageWidgets[i].Refresh();
		}
		for (int j = 0; j < this.crewWidgets.Length; j++)
		{
			this.crewWidgets[j].Refresh();
		}
		this._gameController.shuttleController.RefreshLaunch();
	}

	/// <summary>
	/// Polls the construction view each frame, and stops at once while the flight view
	/// (shuttleParent) is shown, leaving the flight to LateUpdate.
	/// </summary>
	private void Update()
	{
		if (this.shuttleParent.gameObject.activeSelf)
		{
			return;
		}
		if (!this._gameController.shuttleController.canLaunch)
		{
			// Example: Current 30 and Target 120 give a quarter-filled bar and the text "30/120";
			// the bar stops updating once launch is possible.
			this.progressFuel.fillAmount = (float)this._gameController.shuttleController.Current / (float)this._gameController.shuttleController.Target;
			this.progressFuelValueText.text = this._gameController.shuttleController.Current + "/" + this._gameController.shuttleController.Target;
		}
		this._gameController.shuttleController.RefreshLaunch();
		// crewEnabled is indexed in the same order as crewWidgets, and SetActive is only called
		// when the state differs.
		for (int i = 0; i < this.crewWidgets.Length; i++)
		{
			if (this.crewWidgets[i].gameObject.activeSelf != this._gameController.shuttleController.crewEnabled[i])
			{
				this.crewWidgets[i].gameObject.SetActive(this._gameController.shuttleController.crewEnabled[i]);
			}
		}
		// normalizedTime of 1 or more means the current animator state has played through once;
		// only then, while the controller reports Paused, are the stage view and close button
		// hidden.
		if (this._gameController.shuttleController.Paused && this.shuttleStagesAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
		{
			this.shuttleStagesAnimator.StopPlayback();
			this.closeButton.SetActive(false);
			this.shuttleStagesAnimator.transform.parent.gameObject.SetActive(false);
		}
		// The cast truncates, so progress 0.456 shows as "45%".
		this.buttonFinishProgress.fillAmount = this._gameController.shuttleController.prototypeEngineProgress;
		this.buttonFinishText.text = ((int)(this._gameController.shuttleController.prototypeEngineProgress * 100f)).ToString() + "%";
		// While the close button is hidden, any visible crew widget still in the Unlocked state
		// keeps the preparing screen up; once none remain, the preparing panel hides and the stage
		// view and close button return.
		if (!this.closeButton.activeSelf)
		{
			for (int j = 0; j < this.crewWidgets.Length; j++)
			{
				if (this.crewWidgets[j].gameObject.activeSelf && this.crewWidgets[j].widgetState == CrewWidgetState.Unlocked)
				{
					return;
				}
			}
			this.prepairingPanel.SetActive(false);
			this.closeButton.SetActive(true);
			this.shuttleStagesAnimator.transform.parent.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Does nothing until the controller allows launch; otherwise the warp dialog opens after the
	/// AnimDelay wait.
	/// </summary>
	public void OnLaunchPressed()
	{
		if (!this._gameController.shuttleController.canLaunch)
		{
			return;
		}
		base.StartCoroutine(this.AnimDelay());
	}

	private IEnumerator AnimDelay()
	{
		// The wait scales with the duration of the frame it starts in: at 60 fps it is 200 × 1/60
		// ≈ 3.3 seconds, at 30 fps about 6.7.
		yield return new WaitForSeconds(200f * Time.deltaTime);
		this.prepairingPanel.SetActive(true);
		// Sets the controller's paused field, which WarpJump clears again.
		this._gameController.shuttleController.paused = true;
		AnalyticsManager.instance.Analytics_StarFlightPart(6, false, true, (int)this._gameController.shuttleController.fuelCost);
		this.warpGemsCost = this._gameController.shuttleController.warpGemsCost;
		// Inside the video cooldown the dialog offers no video warp.
		this.WarpADButton.gameObject.SetActive(AdManager.instance.adGCDTimer >= AdManager.instance.adGCD);
		// When a video is available, the ad warp length comes from rocketHours and the gem price
		// is halved and floored, while _warpGemsCost keeps the full price; for example, 25 becomes
		// 12.
		if (AdManager.instance.adGCDTimer >= AdManager.instance.adGCD)
		{
			this.warpAdHours = this._gameController.shuttleController.rocketHours;
			FindObjectOfType<ModalWindowManager>().ShowModalWindow("ShuttleWarp", true);
			this._warpGemsCost = this.warpGemsCost;
			this.warpGemsCost = Mathf.FloorToInt((float)this.warpGemsCost * 0.5f);
		}
		else
		{
			FindObjectOfType<ModalWindowManager>().ShowModalWindow("ShuttleWarp", true);
		}
	}

	/// <summary>
	/// Runs only if the controller reports a successful ad warp; the warp length is warpAdHours
	/// from the last AnimDelay, so 2 hours becomes 7200 seconds.
	/// </summary>
	public void OnWarpAdPressed()
	{
		bool warped = this.controller.UseAdForWarp();
		if (warped)
		{
			float seconds = 0f;
			if (warped)
			{
				seconds = (float)this.warpAdHours * 3600f;
			}
			this.WarpJump(seconds);
			base.CloseWindow();
		}
	}

	/// <summary>
	/// When UseGemsForWarp succeeds, the gem warp skips a fixed hour (3600 seconds); on failure the
	/// dialog stays open.
	/// </summary>
	public void OnWarpGemsPressed()
	{
		bool warped = this._gameController.shuttleController.UseGemsForWarp();
		if (warped)
		{
			float seconds = 0f;
			if (warped)
			{
				seconds = 3600f;
			}
			this.WarpJump(seconds);
			base.CloseWindow();
		}
	}

	/// <summary>
	/// Starts the flight with no time skipped.
	/// </summary>
	public void OnWarpFreePressed()
	{
		this.WarpJump(0f);
		base.CloseWindow();
	}

	/// <summary>
	/// Switches the window from construction to flight view: unpauses the controller, hides the
	/// construction pieces, turns the effects on and places the shuttle at x 6500 with a random
	/// height. It then passes warpSeconds to CalculateWarpTime and shows the eta that leaves.
	/// </summary>
	public void WarpJump(float warpSeconds)
	{
		this._gameController.shuttleController.paused = false;
		this._gameController.shuttleController.prototypeEngineProgress = 1f;
		this._gameController.shuttleController.tutorialPanel.SetActive(false);
		FindObjectOfType<ModalWindowManager>().ShowModalWindow("ShuttleWarp", false);
		this.shuttleParent.gameObject.SetActive(true);
		this.shuttleParent.localPosition = new Vector3(6500f, (float)UnityEngine.Random.Range(-300, 300));
		this.shuttleParent.localScale = new Vector3(1f, 1f, 1f);
		this.fx_ShuttleEngines.SetActive(true);
		this.shuttleIcon.localPosition = Vector3.zero;
		this.progressFrame.SetActive(false);
		this.closeButton.SetActive(false);
		this.shuttleFade.SetActive(false);
		this.spaceBackground.SetActive(false);
		this.flightProgressBar.fillAmount = 0f;
		this._gameController.shuttleController.CalculateWarpTime(warpSeconds);
		this.flightProgressEtaText.text = Utils.SecondsToTimeFormat(this._gameController.shuttleController.eta);
		// warpAdHours is only refreshed in AnimDelay when a video was available, so on other paths
		// this text shows the earlier value.
		this.flightADBoostInfo.text = Localizator.GetLoc("ADVERTISEMENT_BOOST").Replace("{0}", this.warpAdHours.ToString());
		this.WarpGemsButtonText.text = NumberAbbreviator.Abbreviate((float)this.warpGemsCost);
		this.fx_StarRain.SetActive(true);
		this.spacePanel.SetActive(true);
		// A launched prototype shows the shuttle progress marker instead of the plain progress
		// bar.
		if (this._gameController.shuttleController.prototypeLaunched)
		{
			this.flightProgressShuttle.SetActive(true);
			this.flightProgressBar.transform.parent.gameObject.SetActive(false);
		}
		else
		{
			this.flightProgressShuttle.SetActive(false);
			this.flightProgressBar.transform.parent.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Ignored until the remaining eta is at most 2 seconds. After a one-second delay the shuttle
	/// glides over one second to an x between −300 and −201. After a two-second delay the bar fills
	/// to 1 over two seconds, and the space panel hides when that finishes.
	/// </summary>
	public void OnCompleteExpeditionPressed()
	{
		if (this._gameController.shuttleController.eta > 2f)
		{
			return;
		}
		this.flightCompletePanel.SetActive(true);
		this.takeCargoPanel.SetActive(true);
		this.shuttleFade.SetActive(true);
		this.shuttleParent.DOLocalMove(new Vector3((float)(-300 + UnityEngine.Random.Range(0, 100)), 0f), 1f, false).SetDelay(1f).SetEase(Ease.InOutSine);
		DOTween.To(() => this.flightProgressBar.fillAmount, delegate(float x)
		{
			this.flightProgressBar.fillAmount = x;
		}, 1f, 2f).SetDelay(2f).SetEase(Ease.InOutSine).OnComplete(delegate
		{
			this.spacePanel.SetActive(false);
		});
		this.prepairingPanel.SetActive(true);
		this.fx_ShuttleEngines.SetActive(false);
		AnalyticsManager.instance.LogEvent("Expedition_Complete");
		this.fx_StarRain.SetActive(false);
	}

	/// <summary>
	/// Grants the expedition cargo with even odds, either gold DNA or a random egg passed to the
	/// shuttle task manager, then resets the flight and returns to the construction view.
	/// </summary>
	public void OnTakeCargoPressed()
	{
		int count = 1;
		// Random.Range(1, 5) yields 1 to 4, and the DNA amount is that last digit read back from
		// the key; for example, "item_scientific_eggs_3" gives 3 gold DNA with count 1.
		string resourceKey = "item_scientific_eggs_" + UnityEngine.Random.Range(1, 5).ToString();
		if (UnityEngine.Random.value > 0.5f)
		{
			RewardsManager.instance.GetReward(new RewardModel { type = RewardType.goldDna, value = count * int.Parse(resourceKey.Substring(resourceKey.Length - 1)) }, "Expedition");
		}
		else
		{
			GrandManager.ShuttleTaskManager.finishFly(Item.getRandomEgg(count));
		}
		this.takeCargoPanel.SetActive(false);
		// ResetFlight runs before RefreshWidgets so the widgets and launch state reflect the
		// cleared flight.
		this._gameController.shuttleController.ResetFlight();
		this.RefreshWidgets();
		this.prepairingPanel.SetActive(false);
		this.closeButton.SetActive(true);
		this.progressFrame.SetActive(true);
		this.shuttleParent.gameObject.SetActive(false);
		this.shuttleStagesAnimator.transform.parent.gameObject.SetActive(true);
		AnalyticsManager.instance.LogEvent("Claim_Drone_Flight");
	}

	/// <summary>
	/// Opens the construction panel for stage id, which is 1-based and used as id−1 into the branch
	/// arrays. Stages at or below the saved level show as completed and those more than one above
	/// show as locked. Only the next stage becomes activeStage, the stage the finish buttons act
	/// on.
	/// </summary>
	public void OnConstructionClick(int id)
	{
		this.constructionPanel.SetActive(true);
		this.blueprintFrame.SetActive(false);
		this.completedFrame.SetActive(false);
		this.shuttleTweening = true;
		this.stageLabelText.text = Localizator.GetLoc("SPACESHIP_LVL") + " " + id.ToString();
		this.stageStatusText.text = Localizator.GetLoc("STATUS_INCOMPLETE");
		if (id <= this._gameController.model.shuttle.level)
		{
			this.completedFrame.SetActive(true);
			this.stageStatusText.text = Localizator.GetLoc("STATUS_COMPLETED");
		}
		else if (id > this._gameController.model.shuttle.level + 1)
		{
			this.blueprintFrame.SetActive(true);
			this.stageStatusText.text = Localizator.GetLoc("STATUS_LOCKED");
		}
		else
		{
			this._gameController.shuttleController.activeStage = id;
			if (this._gameController.shuttleController.isUpgraded)
			{
				this.progressFrame.SetActive(false);
			}
			else
			{
				this.progressFrame.SetActive(true);
			}
		}
		float percentSum = 0f;
		for (int i = 0; i < 3; i++)
		{
			this.branchProgressCurrent[i].text = this._gameController.model.shuttle.current[id - 1, i].ToString();
			this.branchProgressTarget[i].text = this._gameController.shuttleController.stageTarget[id - 1, i].ToString();
			// Each branch's percent is truncated to an integer, and Max(target, 1) keeps a zero
			// target from dividing by zero.
			percentSum += (int)(this._gameController.model.shuttle.current[id - 1, i] * 100f / Mathf.Max(this._gameController.shuttleController.stageTarget[id - 1, i], 1f));
		}
		// Charges 5 gems per started 10% still missing. For example, branch percents 50, 20 and 0
		// average 23.3; (100−23.3)/10 truncates to 7, plus 1 gives 8, times 5 gives 40 gems. All
		// branches at exactly 100% still cost 5.
		this._instantBuildCost = Mathf.CeilToInt(((int)((100f - percentSum / 3f) / 10f) + 1) * 5);
		this.buttonFinishInstantText.text = NumberAbbreviator.Abbreviate((float)this._instantBuildCost);
	}

	/// <summary>
	/// Charges the price last computed by OnConstructionClick, and if SpendGems fails nothing else
	/// changes. On success each branch of activeStage gets its target amount through addCurrent
	/// before FinishStage runs.
	/// </summary>
	public void OnFinishInstantPressed()
	{
		if (!this._gameController.SpendGems(this._instantBuildCost))
		{
			UIMessage.instance.Show(Localizator.GetLoc("NotEnoughGems"));
			return;
		}
		for (int i = 0; i < 3; i++)
		{
			this._gameController.model.shuttle.addCurrent(this._gameController.shuttleController.activeStage - 1, i, this._gameController.shuttleController.stageTarget[this._gameController.shuttleController.activeStage - 1, i]);
		}
		this.FinishStage();
	}

	/// <summary>
	/// Finishes activeStage only when all three branches have reached their targets; otherwise the
	/// click does nothing.
	/// </summary>
	public void OnFinishStageClick()
	{
		bool allTargetsMet = true;
		for (int i = 0; i < 3; i++)
		{
			if (this._gameController.model.shuttle.getCurrent(this._gameController.shuttleController.activeStage - 1, i) < this._gameController.shuttleController.stageTarget[this._gameController.shuttleController.activeStage - 1, i])
			{
				allTargetsMet = false;
			}
		}
		if (!allTargetsMet)
		{
			return;
		}
		this.FinishStage();
	}

	/// <summary>
	/// Restarts the build after the final stage. Of the nine stage buttons (three per level, level
	/// = i / 3), only those of the saved level stay visible. The branch counters of levels 0 to 2
	/// go to zero and the first three crew widgets are locked again before the controller and
	/// widgets refresh.
	/// </summary>
	public void ResetProgress()
	{
		AnalyticsManager.instance.LogEvent("Rocket_Build_Complete");
		for (int i = 0; i < 9; i++)
		{
			int level = i / 3;
			this.stageButtons[i].SetActive(this._gameController.model.shuttle.level == level);
			for (int j = 0; j < 3; j++)
			{
				this._gameController.model.shuttle.current[level, j] = 0;
			}
		}
		for (int k = 0; k < 3; k++)
		{
			this.crewWidgets[k].widgetState = CrewWidgetState.Locked;
		}
		this._gameController.shuttleController.UnlockButton();
		this.RefreshWidgets();
		this._gameController.shuttleController.ResetButton();
		this._gameController.shuttleController.RefreshLaunch();
	}

	/// <summary>
	/// Records activeStage as built, and the level never goes down. It hides that stage's button
	/// and refreshes its widget, then unlocks crew 0, 1 or 2 when stage 1, 2 or 3 finishes with
	/// stage widget 0, 3 or 6 completed.
	/// </summary>
	public void FinishStage()
	{
		this._gameController.model.shuttle.level = Mathf.Max(this._gameController.model.shuttle.level, this._gameController.shuttleController.activeStage);
		this.constructionPanel.SetActive(false);
		this.stageButtons[this._gameController.shuttleController.activeStage - 1].SetActive(false);
		this.stageWidgets[this._gameController.shuttleController.activeStage - 1].Refresh();
		for (int i = 0; i < this.crewWidgets.Length; i++)
		{
			if (this.stageWidgets[0].isCompleted && this._gameController.shuttleController.activeStage == 1)
			{
				this.crewWidgets[0].widgetState = CrewWidgetState.Unlocked;
			}
			if (this.stageWidgets[3].isCompleted && this._gameController.shuttleController.activeStage == 2)
			{
				this.crewWidgets[1].widgetState = CrewWidgetState.Unlocked;
			}
			if (this.stageWidgets[6].isCompleted && this._gameController.shuttleController.activeStage == 3)
			{
				this.crewWidgets[2].widgetState = CrewWidgetState.Unlocked;
			}
		}
		this.RefreshWidgets();
		this.completedFrame.SetActive(false);
		// Completing stage 3 while stage widget 2 reports completed sets HasShuttle to 1 and
		// restarts the build through ResetProgress; other stages log analytics and set HasShuttle
		// to 0.
		if (this.stageWidgets[2].isCompleted && this._gameController.shuttleController.activeStage == 3)
		{
			AnalyticsManager.instance.Analytics_StarFlightPart(this._gameController.shuttleController.activeStage, true, false, 0);
			PlayerPrefs.SetInt("HasShuttle", 1);
			AnalyticsManager.instance.LogEvent("Get_Star_Ship");
			this._gameController.shuttleController.UnlockButton();
			this.ResetProgress();
		}
		else
		{
			if (this.stageWidgets[5].isCompleted && this._gameController.shuttleController.activeStage == 2)
			{
				AnalyticsManager.instance.Analytics_StarFlightPart(this._gameController.shuttleController.activeStage, true, false, 0);
				AnalyticsManager.instance.LogEvent("Update_Star_Ship_ III");
			}
			if (this.stageWidgets[2].isCompleted && this._gameController.shuttleController.activeStage == 1)
			{
				AnalyticsManager.instance.Analytics_StarFlightPart(this._gameController.shuttleController.activeStage, true, false, 0);
				AnalyticsManager.instance.LogEvent("Update_Star_Ship_ II");
			}
			PlayerPrefs.SetInt("HasShuttle", 0);
			this._gameController.shuttleController.UnlockButton();
		}
		this.shuttleTweening = true;
	}

	public GameObject constructionPanel;

	public Text stageLabelText;

	public Text stageStatusText;

	public Text stageInfoText;

	public GameObject progressFrame;

	public Image progressWar;

	public Image progressSciense;

	public Image progressCulture;

	public Text[] branchProgressCurrent;

	public Text[] branchProgressTarget;

	public Text buttonFinishText;

	public Image buttonFinishProgress;

	public GameObject buttonFinishInstant;

	public Text buttonFinishInstantText;

	/// <summary>
	/// Instant-build gem price, set by OnConstructionClick and charged by OnFinishInstantPressed.
	/// </summary>
	private int _instantBuildCost;

	public GameObject completedFrame;

	public GameObject blueprintFrame;

	public ShuttleStageWidget[] stageWidgets;

	public GameObject[] stageButtons;

	public UICrewWidget[] crewWidgets;

	public Image progressFuel;

	public Text progressFuelText;

	public Text progressFuelValueText;

	public Button launchButton;

	public Text launchButtonText;

	public Color colorActive;

	public Color colorInactive;

	public GameObject prepairingPanel;

	public Animator shuttleStagesAnimator;

	public GameObject shuttleFade;

	public GameObject spaceBackground;

	public GameObject spacePanel;

	public GameObject fx_StarRain;

	public GameObject fx_ShuttleEngines;

	public RectTransform shuttleParent;

	public Transform shuttleIcon;

	public Image flightProgressBar;

	public GameObject flightProgressShuttle;

	public GameObject flightProgressPanel;

	public Text flightProgressEtaText;

	public Text flightADBoostInfo;

	public Button WarpADButton;

	public Button WarpGemsButton;

	public Text WarpGemsButtonText;

	/// <summary>
	/// Gem price shown for the gem warp; AnimDelay halves it when a video warp is offered.
	/// </summary>
	public int warpGemsCost;

	/// <summary>
	/// Undiscounted warp gem price, saved in AnimDelay before halving.
	/// </summary>
	private int _warpGemsCost;

	/// <summary>
	/// Hours skipped by the video warp, taken from the controller's rocketHours in AnimDelay.
	/// </summary>
	public int warpAdHours;

	public GameObject warpFreeButton;

	public Transform capsuleIcon;

	private Vector2 capsulePosition;

	public GameObject flightCompletePanel;

	public GameObject takeCargoPanel;

	public Image eggImage;

	public Sprite[] eggSprites;

	public GameObject closeButton;

	private bool shuttleTweening;

	private Item eggInShuttle;

	/// <summary>
	/// Shared game controller instance; OnWarpAdPressed calls through this rather than
	/// _gameController.
	/// </summary>
	private GameController controller => GameController.instance;

	/// <summary>
	/// While the shuttle flies (also after a restart), its bar and ETA follow the flight.
	/// </summary>
	private void LateUpdate()
	{
		if (!this._gameController.model.shuttle.flying.isStarted())
		{
			return;
		}
		this.flightProgressBar.fillAmount = this._gameController.model.shuttle.flying.normalizedProgress();
		this.flightProgressEtaText.text = Utils.SecondsToTimeFormat(this._gameController.shuttleController.eta);
	}
}
