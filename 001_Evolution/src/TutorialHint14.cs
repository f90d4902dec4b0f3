using Evolution.Models;
using UnityEngine;

/// <summary>
/// Подсказка обучения 14; Instance — подсказка, что сейчас в сцене.
/// </summary>
public class TutorialHint14 : MonoBehaviour
{
    public static TutorialHint14 Instance;

    public bool IsTutorialCompleted()
    {
        bool completed = PersistentData.Instance.tutorialStep == TutorialStep.finish;
        if (completed)
            gameObject.SetActive(false);
        return completed;
    }

    private void Awake()
    {
        Instance = this;
    }
}
