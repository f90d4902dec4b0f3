using UnityEngine;

/// <summary>
/// Панель улучшений: виджет улучшения по его типу, в том числе на закрытой вкладке.
/// </summary>
public class UpgradesController : MonoBehaviour
{
    public T GetUpgradeBase<T>() where T : UIBuyUpgradeWidget
    {
        T[] widgets = GetComponentsInChildren<T>(true);
        return widgets.Length > 0 ? widgets[0] : null;
    }
}
