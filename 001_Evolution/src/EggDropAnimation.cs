using UnityEngine;

/// <summary>
/// Анимация падения яиц.
/// </summary>
public class EggDropAnimation : MonoBehaviour
{
    public bool isAutoDrop;

    public void DropStart(bool inIsAuto)
    {
        isAutoDrop = inIsAuto;
        gameObject.SetActive(true);
    }
}
