using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Банк ДНК планеты: показывает баланс, в обычном виде или в виде события.
/// </summary>
public class DNABankSelector : MonoBehaviour
{
    public static DNABankSelector instance;

    public Text balanceText;
    public GameObject eventFrame;

    private void Awake()
    {
        instance = this;
    }

    public void proccessBalanse(float inBalance)
    {
        eventFrame.SetActive(false);
        balanceText.text = NumberAbbreviator.Abbreviate(inBalance);
    }

    public void proccessBalanseEvent(float inBalance)
    {
        eventFrame.SetActive(true);
        balanceText.text = NumberAbbreviator.Abbreviate(inBalance);
    }
}
