/*
 * Pays rewards in two steps. The model-taking GetReward copies a reward's kind, amount, level,
 * branch and source object into fields, then the parameterless GetReward pays from those fields
 * and starts the fly-up effect. showReward also overwrites the amount and source object, so
 * whichever call runs last decides what the next payment and effect use. The manager registers
 * with GrandManager only while enabled.
 */
using Dagon;
using Evolution.Managers;
using Evolution.Models;
using Facebook.Unity;
using Firebase.Analytics;
using UnityEngine;

public class RewardsManager : MonoBehaviour, IRewardManager
{
  private RewardType _rewardType;
  private float _rewardValue;
  private int _rewardLevel;
  private BranchType _rewardBranchType;
  private GameObject fromObj;
  public static RewardsManager instance;
  private Evolution.Managers.IDataService dataService;

  private void Awake() {
    instance = this;
  }

  private void OnEnable() {
    GrandManager.attachBean(this);
  }

  private void OnDisable() {
    GrandManager.deattachBean(this);
  }

  public bool GetReward(RewardModel reward, string type = "", string type2 = "")
  {
    _rewardType = reward.type;
    _rewardValue = reward.value;
    _rewardLevel = reward.level;
    _rewardBranchType = reward.branch;
    fromObj = reward.fromObj;
    // type and type2 pass through, but only the gems payment uses them.
    return GetReward(type, type2);
  }

  /// <summary>
  /// Pays the reward kept last: gems, coins or alien DNA, and shows it flying. Other kinds are not
  /// paid here.
  /// </summary>
  public bool GetReward(string type = "", string type2 = "")
  {
    switch (_rewardType)
    {
      case RewardType.gems:
        GameController.instance.AddGems((int)_rewardValue, type, type2);
        break;
      case RewardType.coins:
        GameController.instance.AddCoinsNoMults(_rewardValue);
        break;
      case RewardType.goldDna:
        GameController.instance.AddAlienDNA(_rewardValue);
        break;
      default:
        // Unpaid kinds return false before any effect, so callers can tell nothing was given.
        return false;
    }
    StartRewardFX(_rewardType);
    return true;
  }

  private Vector2 CalcScatter(float scat = 1.3f)
  {
    return new Vector2(Random.Range(-scat, scat), Random.Range(-scat, scat));
  }

  public void showReward(Evolution.Managers.Trophy.TrophyTaskEnum inTask, float inReward, object inTarget, bool inShowed)
  {
    _rewardValue = inReward;
    fromObj = inTarget as GameObject;
  }

  /// <summary>
  /// The reward's amount flies up from where it was won, scattered a little.
  /// </summary>
  public void StartRewardFX(RewardType rewardType)
  {
    // A missing or destroyed source object falls back to the world origin.
    Vector2 from = fromObj ? (Vector2)fromObj.transform.position : Vector2.zero;
    // The amount is truncated for both counts, so 2.7 shows as 2, and the start point shifts by up
    // to 1.3 units on each axis.
    GameController.instance.AddGemsVFX((int)_rewardValue, (int)_rewardValue, 0, from + CalcScatter());
  }
}
