using UnityEngine;

/// <summary>
/// Таймер бонуса двойного дохода существ на экране.
/// </summary>
public class EvoTimerCreaturesBonus : MonoBehaviour
{
    public BoosterType bonus;

    public void setBonus(BoosterType inBonus)
    {
        bonus = inBonus;
        gameObject.SetActive(true);
    }
}
