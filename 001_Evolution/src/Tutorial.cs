using UnityEngine;

/// <summary>
/// Обучение на главном экране: этапы и первые монеты игрока.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public int LastStageNumber;
    public int haveFirstCoin;

    /// <summary>
    /// Монеты, собранные с яиц за обучение.
    /// </summary>
    public int coinsFromEggs;

    /// <summary>
    /// Зоопарк показан: обучение переходит к следующему этапу.
    /// </summary>
    public void checkZooComplete()
    {
        LastStageNumber++;
    }

    public void CoinAddEggCollection(int inCoins, bool inFromEgg)
    {
        if (inFromEgg)
            coinsFromEggs += inCoins;
    }

    /// <summary>
    /// У игрока первые монеты: начинается первый этап.
    /// </summary>
    public void haveMoney()
    {
        LastStageNumber = 1;
    }
}
