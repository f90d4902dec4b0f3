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
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F0")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x434794", Offset = "0x434794", VA = "0x434794")]
  private void OnEnable() {
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F1")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x43482C", Offset = "0x43482C", VA = "0x43482C")]
  private void OnDisable() {
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F2")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x434018", Offset = "0x434018", VA = "0x434018", Slot = "4")]
  public bool GetReward(RewardModel reward, string type = "", string type2 = "")
  {
    return false;
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F3")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x4348C4", Offset = "0x4348C4", VA = "0x4348C4")]
  public bool GetReward(string type = "", string type2 = "")
  {
    return false;
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F4")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x438A4C", Offset = "0x438A4C", VA = "0x438A4C")]
  private Vector2 CalcScatter(float scat = 1.3f)
  {
    return Vector2.zero;
  }

  [Il2CppDummyDll.TokenAttribute(Token = "0x60003F5")]
  [Il2CppDummyDll.AddressAttribute(RVA = "0x43A038", Offset = "0x43A038", VA = "0x43A038")]
  public void showReward(Evolution.Managers.Trophy.TrophyTaskEnum inTask, float inReward, object inTarget, bool inShowed)
  {
    _rewardValue = inReward;
    fromObj = inTarget as GameObject;
  }

  public void StartRewardFX(RewardType rewardType)
  {
  }
}
