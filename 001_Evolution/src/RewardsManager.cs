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
  [Il2CppDummyDll.TokenAttribute(Token = "0x4000288")]
  [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
  public static RewardsManager instance;
  [Il2CppDummyDll.TokenAttribute(Token = "0x4000289")]
  [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
  [Il2CppDummyDll.AttributeAttribute(Name = "DagonInjectionAttribute", RVA = "0x234120", Offset = "0x234120")]
  private Evolution.Managers.IDataService dataService;

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003EF")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x434738", Offset = "0x434738", VA = "0x434738")]
  private void Awake() {
    instance = this;
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F0")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x434794", Offset = "0x434794", VA = "0x434794")]
  private void OnEnable() {
    GrandManager.attachBean(this);
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F1")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x43482C", Offset = "0x43482C", VA = "0x43482C")]
  private void OnDisable() {
    GrandManager.deattachBean(this);
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F2")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x434018", Offset = "0x434018", VA = "0x434018", Slot = "4")]
  public bool GetReward(RewardModel reward, string type = "", string type2 = "")
  {
    _rewardType = reward.type;
    _rewardValue = reward.value;
    _rewardLevel = reward.level;
    _rewardBranchType = reward.branch;
    fromObj = reward.fromObj;
    return GetReward(type, type2);
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F3")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x4348C4", Offset = "0x4348C4", VA = "0x4348C4")]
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
        return false;
    }
    StartRewardFX(_rewardType);
    return true;
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F4")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x438A4C", Offset = "0x438A4C", VA = "0x438A4C")]
  private Vector2 CalcScatter(float scat = 1.3f)
  {
    return new Vector2(Random.Range(-scat, scat), Random.Range(-scat, scat));
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F5")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x43A038", Offset = "0x43A038", VA = "0x43A038")]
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
    Vector2 from = fromObj ? (Vector2)fromObj.transform.position : Vector2.zero;
    GameController.instance.AddGemsVFX((int)_rewardValue, (int)_rewardValue, 0, from + CalcScatter());
  }
}
