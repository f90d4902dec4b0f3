using System;
using System.Globalization;
using System.Linq;
using Evolution.DBs;
using Evolution.Models;
using UnityEngine;

/// <summary>
/// The daily reward over the save's dailyReward: one reward a day from the calendar of the game
/// config, due 24 h after the last one; a day missed restarts the row.
/// </summary>

public class DailyRewardController : MonoBehaviour
{
	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		_dataManager = PersistentData.Instance;
		CheckRewards();
	}

	private UIDailyReward.DailyRewardStruct[] calendar => DBGameConfig.Instance.gameConfigItem.settings.dailyRewards;

	/// <summary>
	/// The calendar from today's reward on: the one due, or the one taken today during the break.
	/// </summary>
	public UIDailyReward.DailyRewardStruct[] rewards
	{
		get
		{
			CheckRewards();
			return calendar.Skip(nowDay).Concat(calendar.Take(nowDay)).ToArray();
		}
	}

	private DateTime lastClaim => string.IsNullOrEmpty(_dataManager.dailyReward.lastRewardClaimedTime)
		? DateTime.MinValue
		: DateTime.ParseExact(_dataManager.dailyReward.lastRewardClaimedTime, FMT, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

	/// <summary>
	/// Two days or more since the last reward: the row starts again.
	/// </summary>
	public void CheckRewards()
	{
		if (_dataManager.dailyReward.rewardsInRow > 0 && DateTime.UtcNow - lastClaim >= TimeSpan.FromDays(2))
			DailyRewardReset();
		int taken = GetSecondsLeft() > 0f ? 1 : 0;
		nowDay = (_dataManager.dailyReward.rewardsInRow - taken + calendar.Length) % calendar.Length;
	}

	public float GetSecondsLeft()
	{
		if (lastClaim == DateTime.MinValue)
			return 0f;
		return Mathf.Max(0f, (float)(lastClaim.AddDays(1) - DateTime.UtcNow).TotalSeconds);
	}

	private void DailyRewardConfirmed()
	{
		_dataManager.dailyReward.lastRewardClaimedTime = DateTime.UtcNow.ToString(FMT, CultureInfo.InvariantCulture);
		_dataManager.dailyReward.rewardsInRow++;
		_dataManager.dailyReward.daysRewarded++;
		_dataManager.Save();
		CheckRewards();
	}

	private void DailyRewardReset()
	{
		_dataManager.dailyReward.rewardsInRowSaved = _dataManager.dailyReward.rewardsInRow;
		_dataManager.dailyReward.rewardsInRow = 0;
	}

	/// <summary>
	/// Today's reward is paid, once it is due.
	/// </summary>
	public void DailyRewardCollect()
	{
		if (GetSecondsLeft() > 0f)
			return;
		UIDailyReward.DailyRewardStruct reward = rewards[0];
		RewardsManager.instance.GetReward(new RewardModel { type = (RewardType)Enum.Parse(typeof(RewardType), reward.rewardType.ToString()), value = reward.rewardValue }, "DAILY_REWARD");
		DailyRewardConfirmed();
	}

	/// <summary>
	/// The break is over at once (a watched video): the reward is due now.
	/// </summary>
	public void SkipBreak()
	{
		_dataManager.dailyReward.lastRewardClaimedTime = DateTime.UtcNow.AddDays(-1).ToString(FMT, CultureInfo.InvariantCulture);
	}

	public void DailyRewardRestoreFromSave()
	{
	}

	private int nowDay;

	private int startSecondsOfNewDay;

	/// <summary>
	/// The round-trip format "O" keeps DateTime kind and offset, so stored values parse back
	/// exactly.
	/// </summary>
	private const string FMT = "O";

	public GameController _gameController;

	public PersistentData _dataManager;

	/// <summary>
	/// Static so other components can reach the controller without a scene reference.
	/// </summary>
	public static DailyRewardController instance;
}
