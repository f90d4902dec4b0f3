using UnityEngine;

/// <summary>
/// Всплывающее окно: заголовок и текст.
/// </summary>
public class PopupUI : MonoBehaviour
{
    public string titlePopup;
    public string messagePopup;
}
