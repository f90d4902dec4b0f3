using UnityEngine;

/// <summary>
/// Подсказка: как двигать карту зоопарка.
/// </summary>
public class TutorialPanZoo : MonoBehaviour
{
    public GameObject hint;

    /// <summary>
    /// Подсказка показывается один раз.
    /// </summary>
    public void TryShowHint()
    {
        if (PlayerPrefs.GetInt("TutorialPanZoo", 0) == 1)
            return;
        PlayerPrefs.SetInt("TutorialPanZoo", 1);
        hint.SetActive(true);
    }
}
