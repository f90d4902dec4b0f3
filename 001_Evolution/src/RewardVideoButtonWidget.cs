using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity serializes the public cooldown fields, so they are wired in the inspector rather than
/// looked up at runtime.
/// </summary>
public class RewardVideoButtonWidget : MonoBehaviour
{
  public GameObject cooldownWidget;
  public Image cooldownImage;
  public Text cooldownText;

  /// <summary>
  /// A public bool, so each button instance can set its own value in the inspector.
  /// </summary>
  public bool isGCDonly;

  public void OnStart() { }

  void OnEnable()
  {
    Update();
  }

  /// <summary>
  /// While the ads' global cooldown runs, the button shows what is left of it.
  /// </summary>
  private void Update()
  {
    float left = AdManager.instance.adGCD - AdManager.instance.adGCDTimer;
    cooldownWidget.SetActive(left > 0f);
    cooldownImage.fillAmount = Mathf.Clamp01(left / AdManager.instance.adGCD);
    cooldownText.text = Mathf.CeilToInt(left) + "s";
  }
}
