using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Буст на главном экране: подобранный на поле бонус (BoostEntity) показывает здесь, что он дал.
/// </summary>
public class UIBonusBoost : MonoBehaviour
{
    /// <summary>
    /// Сколько даёт бонус (у монетного — монет).
    /// </summary>
    public float bonusValue;

    public Text bonusText;

    public virtual void OnBonusTaken()
    {
        bonusText.text = "+" + bonusValue;
    }
}
