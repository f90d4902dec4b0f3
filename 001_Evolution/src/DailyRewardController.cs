using Evolution.Models;
using UnityEngine;

public class DailyRewardController : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void CheckRewards()
	{
	}

	public float GetSecondsLeft()
	{
		float result = default(float);
		return result;
	}

	private void DailyRewardConfirmed()
	{
	}

	private void DailyRewardReset()
	{
	}

	public void DailyRewardCollect()
	{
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
