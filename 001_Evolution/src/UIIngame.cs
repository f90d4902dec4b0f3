/*
 * Pushes game state onto the main in-game screen. The counter texts show values that callers pass
 * in. Shields, the daily button and the level icons are read from the shared PersistentData
 * singleton only when their Update methods are called, so callers must invoke them after state
 * changes. The shop button also advances the tutorial.
 */
using UnityEngine;


using Evolution.Bean;
using Evolution.Models;
using UnityEngine.UI;

/// <summary>
/// Главный экран игры: шаттл, яйца, уровни.
/// </summary>
public class UIIngame : BeanMonoBehaviour
{
    public Text shuttleChargeText;
    public Text shuttleBuildText;
    public Text eggCounterText;
    public Text currentbonus;
    public WallEggUI wallEggUI;
    public HyperspaceColony _hyperspaceColony;
    public EggUI eggUI;
    public GameObject eggFromExchange;
    public GameObject eggFromZoo;
    public GameObject EggEvoUI;
    public GameObject shields;
    public GameObject dailyButton;
    /// <summary>
    /// Starts empty, so UpdateLvlIcons does nothing when no icons are assigned.
    /// </summary>
    public GameObject[] lvlIcons = new GameObject[0];
    public Animator mergeAnimator;
    public GameObject shopWindow;

    public void setShuttleCharge(int inFlyCount)
    {
        shuttleChargeText.text = inFlyCount.ToString();
    }

    public void setShuttleBuild(int inMagnetBuildCounter)
    {
        shuttleBuildText.text = inMagnetBuildCounter.ToString();
    }

    public void EvoLabInitialize(int inOreType, int inEggCounter)
    {
        eggCounterText.text = inEggCounter.ToString();
    }

    /// <summary>
    /// Щиты видны, пока шаттл цел.
    /// </summary>
    public void UpdateShields()
    {
        shields.SetActive(!PersistentData.Instance.shuttle.isShuttleDestroyed);
    }

    public void UpdateDaily()
    {
        dailyButton.SetActive(PersistentData.Instance.playerModel.dailyDay > 0);
    }

    /// <summary>
    /// Значки уровней до наибольшего достигнутого.
    /// </summary>
    public void UpdateLvlIcons()
    {
        // Icon i shows while i is below evoMaxLevel; with evoMaxLevel 3, icons 0 to 2 show and the
        // rest hide.
        for (int i = 0; i < lvlIcons.Length; i++)
            lvlIcons[i].SetActive(i < PersistentData.Instance.evoMaxLevel);
    }

    public void SetLvlIcons()
    {
        UpdateLvlIcons();
    }

    /// <summary>
    /// Кнопка магазина: окно магазина открыто, обучение на этом шаге заканчивается.
    /// </summary>
    public void OnShopPressed()
    {
        shopWindow.SetActive(true);
        // Moves to the next tutorial step only while the tutorial waits on the shop click, so
        // later presses leave it unchanged.
        if (PersistentData.Instance.tutorialStep == TutorialStep.clickShop) PersistentData.Instance.tutorialStep++;
    }

    public void MergeAniStart()
    {
        // Unity's object check skips the trigger when no animator is assigned.
        if (mergeAnimator)
            mergeAnimator.SetTrigger("Merge");
    }
}
