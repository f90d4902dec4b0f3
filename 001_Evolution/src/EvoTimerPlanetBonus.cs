using UnityEngine;

/// <summary>
/// Таймер бонуса двойного дохода планеты на экране.
/// </summary>
public class EvoTimerPlanetBonus : MonoBehaviour
{
    public BoosterType bonus;

    public void setBonus(BoosterType inBonus)
    {
        bonus = inBonus;
        gameObject.SetActive(true);
    }
}
