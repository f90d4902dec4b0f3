using Evolution.Bean;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Полоса кристаллов.
/// </summary>
public class GemBarManager : MonoBehaviour
{
    public Text gemsText;

    /// <summary>
    /// Показывает кристаллы игрока.
    /// </summary>
    public void Setup()
    {
        gemsText.text = G._dataManager.gems.ToString();
    }

    /// <summary>
    /// Число следует за балансом.
    /// </summary>
    void Update()
    {
        Setup();
    }
}
