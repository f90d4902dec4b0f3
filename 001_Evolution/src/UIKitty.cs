/*
 * Shows the planet tutorial bubble with a localized step text. The two step methods differ only in
 * their key.
 */
using Evolution;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Котёнок-учитель на планете: его модель и облачко с подсказкой шага.
/// </summary>
public class UIKitty : MonoBehaviour
{
    public static UIKitty instance;

    public GameObject KittyModel;

    private void Awake()
    {
        instance = this;
    }

    public void ShowFirstStep()
    {
        ShowStep("Planet_Tutorial_1");
    }

    public void ShowSecondStep()
    {
        ShowStep("Planet_Tutorial_2");
    }

    private void ShowStep(string inKey)
    {
        // Finds the child BubbleTutor on every call and fills the first Text under it. If the
        // child is missing, this line throws.
        GameObject bubble = transform.Find("BubbleTutor").gameObject;
        bubble.SetActive(true);
        bubble.transform.GetComponentInChildren<Text>().text = Localizator.GetLoc(inKey);
    }
}
