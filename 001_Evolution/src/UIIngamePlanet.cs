using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Экран планеты: банк ДНК, уровень открытых существ и кнопка покупки существа.
/// </summary>
public class UIIngamePlanet : MonoBehaviour
{
    public Text dnaText;
    public Text levelText;
    public Image dnaProgressImage;

    public void initUI(float inDna)
    {
        updateLevel();
        DNAProgresUpdate();
    }

    /// <summary>
    /// Старший открытый уровень существ.
    /// </summary>
    public void updateLevel()
    {
        bool[] unlocked = GameControllerPlanet.instance.creaturesUnlocked;
        int level = System.Array.LastIndexOf(unlocked, true) + 1;
        levelText.text = "Level " + level;
    }

    /// <summary>
    /// ДНК в банке и путь к цене открытия следующего уровня.
    /// </summary>
    public void DNAProgresUpdate()
    {
        GameControllerPlanet planet = GameControllerPlanet.instance;
        dnaText.text = NumberAbbreviator.Abbreviate(planet.dnaValue);
        int next = System.Math.Min(System.Array.LastIndexOf(planet.creaturesUnlocked, true) + 1, planet.unlockCost.Length - 1);
        dnaProgressImage.fillAmount = planet.unlockCost[next] > 0 ? Mathf.Clamp01(planet.dnaValue / planet.unlockCost[next]) : 1f;
    }

    /// <summary>
    /// Кнопка покупки: существо уровня inLevel за его цену в ДНК, если хватает.
    /// </summary>
    public void OnBuyPressed(int inLevel)
    {
        GameControllerPlanet planet = GameControllerPlanet.instance;
        float price = planet.priceCost[inLevel - 1];
        if (planet.dnaValue < price)
            return;
        planet.AddDna(-price);
        planet.SpawnCreature(inLevel);
        updateLevel();
        DNAProgresUpdate();
    }
}
