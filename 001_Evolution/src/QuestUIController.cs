/*
 * Turns the quest panel on and shows progress as received over target.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Панель текущего квеста.
/// </summary>
public class QuestUIController : MonoBehaviour
{
    public Text progressText;

    public void ShowPanelUI(Action inOnShown)
    {
        gameObject.SetActive(true);
        inOnShown?.Invoke();
    }

    public void UpdatePanelUI(float inVelocity, float inReceived)
    {
        // With inReceived 3 and inVelocity 10 the text reads "3 / 10".
        progressText.text = inReceived + " / " + inVelocity;
    }
}
