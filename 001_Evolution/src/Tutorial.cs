using UnityEngine;

/// <summary>
/// Обучение на главном экране: этапы и первые монеты игрока.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public int LastStageNumber;
    public int haveFirstCoin;
    private int coinsCollected;
    private bool zooComplete;

    public void checkZooComplete()
    {
        zooComplete = true;
    }

    public void CoinAddEggCollection(int inCoins, bool inFromEgg)
    {
        if (inFromEgg)
            coinsCollected += inCoins;
    }

    public void haveMoney()
    {
        LastStageNumber = 1;
    }
}
