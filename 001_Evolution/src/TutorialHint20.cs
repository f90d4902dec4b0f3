using UnityEngine;

/// <summary>
/// Подсказка обучения 20; Instance — подсказка, что сейчас в сцене.
/// </summary>
public class TutorialHint20 : MonoBehaviour
{
    public static TutorialHint20 Instance;

    public bool HintIsclosed;

    private void Awake()
    {
        Instance = this;
    }
}
