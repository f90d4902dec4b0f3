/*
 * Shows the current special task chosen by model.task.flag: 1 counts watched videos, 2 creative
 * impulse items and 3 facility xp shards, each measured against 10. RefreshTask sets the text,
 * reward icon and completion state, and RefreshValues sets the counter and bar. RefreshUI runs
 * both plus the HUD's task view, and CompleteTask and GetReward end in it. _gameController is
 * fetched in Start, so the other methods depend on Start having run.
 */
using System;
using Evolution;
using UnityEngine;
using UnityEngine.UI;
using Telrania.Gothic;
using game.components.notification.model;
using Evolution.Models;
using Evolution.Formulas;
using SimpleJSON;

public class UITask : MonoBehaviour
{
	private void Start()
	{
		this._gameController = DagonContext.Get<PersistentData>().Controller.Get<GameController>();
	}

	/// <summary>
	/// Toggles the info panel, growing it from zero scale over 0.2 seconds; it counts as open until
	/// the shrink finishes.
	/// </summary>
	public void OnClick()
	{
		if (this.taskInfoPanel.activeSelf)
		{
			this.HideInfoPanel();
		}
		else
		{
			this.taskInfoPanel.transform.localScale = Vector3.zero;
			this.taskInfoPanel.SetActive(true);
			this.taskInfoPanel.transform.LeanScale(new Vector3(1f, 1f, 1f), 0.2f);
		}
	}

	public void HideInfoPanel()
	{
		this.taskInfoPanel.transform.LeanScale(Vector3.zero, 0.2f).setOnComplete(delegate()
		{
			this.taskInfoPanel.SetActive(false);
		});
	}

	public void RefreshTask()
	{
		string counterText = string.Empty;
		// An unknown flag leaves the description unchanged and the counter text empty.
		switch (this._gameController.model.task.flag)
		{
		case 1:
			this.descriptionText.text = "Task_1".TextByKey();
			counterText = "TASK_COUNTER".TextByKey().Replace("{0}", this._gameController.model.adverts.GetWatchedVideo().ToString());
			break;
		case 2:
			this.descriptionText.text = "Task_2".TextByKey();
			counterText = "TASK_COUNTER_2".TextByKey().Replace("{0}", this._gameController.model.items.Count("item_creative_impulse").ToString());
			break;
		case 3:
			this.descriptionText.text = "Task_3".TextByKey();
			counterText = "TASK_COUNTER_2".TextByKey().Replace("{0}", this._gameController.model.facility.xpShards.ToString());
			break;
		}
		this.rewardText.text = this._gameController.model.task.rewardValue.ToString();
		this.rewardCoinsImage.SetActive(false);
		this.rewardGemsImage.SetActive(false);
		if (this._gameController.model.task.rewardType == "coin")
		{
			this.rewardCoinsImage.SetActive(true);
		}
		else
		{
			this.rewardGemsImage.SetActive(true);
		}
		// RefreshValues runs first, so the progress text set below replaces its "n/10" form.
		this.RefreshValues();
		// isCompleteNotShowed makes the task notification fire only once per completion; the
		// TaskComplete preference set here is cleared again in GetReward.
		if (this._gameController.model.task.isComplete)
		{
			if (!this._gameController.model.task.isCompleteNotShowed)
			{
				this._gameController.model.task.isCompleteNotShowed = true;
				NotificationManager.Instance.NotificationEvent("EVENT_TASK", 1f, false);
			}
			this.completeImage.SetActive(true);
			this.rewardButton.gameObject.SetActive(true);
			this.closeImage.SetActive(false);
			this.progressText.text = "TASK_COMPLETE".TextByKey();
			PlayerPrefs.SetInt("TaskComplete", 1);
		}
		else
		{
			this.completeImage.SetActive(false);
			this.rewardButton.gameObject.SetActive(false);
			this.closeImage.SetActive(true);
			this.progressText.text = counterText;
		}
	}

	public void RefreshValues()
	{
		// Unknown flags fall back to 10 and show "10/10". With flag 2 and 4 items the text reads
		// "4/10" and the big bar fills to 0.4, which is set only while that image is active and
		// enabled.
		int num = 10;
		switch (this._gameController.model.task.flag)
		{
		case 1:
			num = this._gameController.model.adverts.GetWatchedVideo();
			break;
		case 2:
			num = this._gameController.model.items.Count("item_creative_impulse");
			break;
		case 3:
			num = this._gameController.model.facility.xpShards;
			break;
		}
		this.progressText.text = num.ToString() + "/" + 10.ToString();
		this._curentProgress = num;
		if (this.progressImageBig.isActiveAndEnabled)
		{
			this.progressImageBig.fillAmount = (float)this._curentProgress / 10f;
		}
	}

	/// <summary>
	/// Marks the task done in the controller and sends "Complete_Special_Task_" plus the flag, such
	/// as "Complete_Special_Task_3", with an empty payload; RefreshUI then replaces the "10" reward
	/// text with the model's rewardValue.
	/// </summary>
	public void CompleteTask()
	{
		this._gameController.taskCompleted = true;
		int num = 10;
		this.rewardText.text = num.ToString();
		this._gameController.Analytics_Send("Complete_Special_Task_" + this._gameController.model.task.flag.ToString(), new JSONClass
		{

		}, false);
		NotificationManager.Instance.NotificationEvent("EVENT_TASK", 1f, false);
		this.RefreshUI();
	}

	/// <summary>
	/// Pays rewardValue as coins or crystals plus the same amount of x_point progress, then refills
	/// the task from a randomly discovered flight before refreshing.
	/// </summary>
	public void GetReward()
	{
		if (this._gameController.model.task.rewardType == "coin")
		{
			this._gameController.ActionResource("add", "coin", this._gameController.model.task.rewardValue, this._gameController.model.task.toKey());
		}
		else
		{
			this._gameController.ActionResource("add", "crystal", this._gameController.model.task.rewardValue, this._gameController.model.task.toKey());
		}
		this._gameController.ActionProgress("add", "x_point", this._gameController.model.task.rewardValue, this._gameController.model.task.toKey());
		AdsManager.Instance.VideoAvailable();
		this._gameController.model.task.fill(this._gameController.model.flights.discoverRandom(true, false).flight, "python_getReward");
		PlayerPrefs.SetInt("TaskComplete", 0);
		this.RefreshUI();
	}

	public void RefreshUI()
	{
		this.RefreshTask();
		this.RefreshValues();
		this._gameController.HUD.RefreshTask();
	}

	public Image progressImage;

	public Image progressImageBig;

	public GameObject taskInfoPanel;

	public Text descriptionText;

	public Text rewardText;

	public GameObject rewardCoinsImage;

	public GameObject rewardGemsImage;

	public Text progressText;

	public GameObject completeImage;

	public Button rewardButton;

	public GameObject closeImage;

	private GameController _gameController;
}
