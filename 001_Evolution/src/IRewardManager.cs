using Evolution.Managers;

public interface IRewardManager
{
	bool GetReward(RewardModel reward, string type = "", string type2 = "");
}
