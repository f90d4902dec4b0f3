using Evolution.Managers;

// Token: 0x0200006C RID: 108
public interface IRewardManager
{
	// Token: 0x060003F7 RID: 1015
	bool GetReward(RewardModel reward, string type = "", string type2 = "");
}
