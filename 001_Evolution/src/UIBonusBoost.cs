using UnityEngine;

/// <summary>
/// Кнопка буста на главном экране: его окно ускорения (UIMessageSpeedUp) открывается с ней.
/// </summary>
public class UIBonusBoost : MonoBehaviour
{
}
