/*
 * Holds scene references to shared overlays, popups, messages and zoo buttons, and publishes
 * itself through instance in Awake so other code can reach them. For example, UIMessage.instance
 * reads message from here.
 */
using Evolution.Models;
using UnityEngine;

/// <summary>
/// Общие части экрана: оверлеи, всплывающие окна, кнопки зоопарка.
/// </summary>
public class UIEnvironment : MonoBehaviour
{
    /// <summary>
    /// The last UIEnvironment to run Awake is the one stored here, and it is null before any Awake
    /// runs.
    /// </summary>
    public static UIEnvironment instance;

    public GemBarManager gemBarManager;
    /// <summary>
    /// Fades its alpha from a start value to an end value over about one second.
    /// </summary>
    public TranslucentOverlay translucentOverlay;
    public GameObject loadingOverlay;
    public GameObject developerPanel;
    public WallEggUI wallEggUI;
    public PopupUI popup;
    public PopupUI zooRolledBasketball;
    public PopupUI zooRolledRock6e;
    public PopupUI zooRolledVoidMob;
    public PopupUI zooRolledDinoDino;
    public GameObject contestMode;
    public GameObject contestLeaderboard;
    public GameObject petsButtonZooMap;
    public GameObject ClickerButton;
    public GameObject ZooButton;
    public GameObject ZooChest;
    public GameObject ZooCurrent;
    public GameObject farmButton;
    public GameObject soundOnButton;
    public GameObject soundOffButton;
    public UIMessageRateUs rateUs;
    public UIMessageNoVideo noVideo;
    public UIMessage message;
    public UINewEvo newEvo;
    public UINewEra newEra;
    public UINewAlien newAlien;
    public UILaboratory laboratory;
    public UIMessageRemoteSaveFound remoteSaveFound;
    public UIMessageNoGems noGems;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Кнопка звука показывает, включён ли он в сохранении.
    /// </summary>
    public void AssignSoundButtons()
    {
        // Both buttons are set from soundMuted as opposites, so exactly one of them shows.
        soundOnButton.SetActive(!PersistentData.Instance.soundMuted);
        soundOffButton.SetActive(PersistentData.Instance.soundMuted);
    }
}
