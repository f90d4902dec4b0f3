using System.Collections;
using UnityEngine;

/// <summary>
/// Общие настройки игры.
/// </summary>
public class ValSettings
{
    public static ValSettings state { get; } = new ValSettings();

    private bool firebaseInited;

    /// <summary>
    /// Бусты ограниченного действия, взятые игроком.
    /// </summary>
    public int limitedBoosts;

    public void addLimitedBoost()
    {
        limitedBoosts++;
    }

    /// <summary>
    /// Цены планеты: реклама и существа по уровням.
    /// </summary>
    public class PricesVar
    {
        public float priceAD;
        public float[] priceCreatures;
    }

    public PricesVar pricesVar = new PricesVar();

    /// <summary>
    /// Обучение на планете пройдено (хранится в PlayerPrefs).
    /// </summary>
    public bool TutorialDone
    {
        get { return PlayerPrefs.GetInt("TutorialDone", 0) == 1; }
        set { PlayerPrefs.SetInt("TutorialDone", value ? 1 : 0); }
    }

    public IEnumerator SaveState()
    {
        PlayerPrefs.Save();
        yield break;
    }

    public void InitFirebasePackage()
    {
        if (firebaseInited)
            return;
        firebaseInited = true;
        Object.FindObjectOfType<FirebaseAnalytics>()?.Init();
    }
}
