using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Подсказка кнопки: заголовок, текст и картинка, заполняются один раз.
/// </summary>
public class UIButtonInfoWidget : MonoBehaviour
{
    public Text titleText;
    public Text infoText;
    public Image infoImage;

    public bool isInfoCreated;

    public void AddInfo(string inTitle, string inText, Sprite inSprite, float inHeight)
    {
        titleText.text = inTitle;
        infoText.text = inText;
        infoImage.sprite = inSprite;
        isInfoCreated = true;
    }
}
