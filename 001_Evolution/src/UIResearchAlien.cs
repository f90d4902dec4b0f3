/*
 * Lets the player raise a biome's level with alien DNA or gems. A tab press sets currentBiome,
 * which indexes the level array and every cost and hatch table, and RefreshWidgets redraws the
 * window from it. Each purchase path takes its currency at the current level's price, then
 * LevelUpBiome raises the level, saves and redraws. The currency must be taken before leveling,
 * because both cost getters read the current level.
 */
using UnityEngine;
using UnityEngine.UI;
using Evolution;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Models;
using DG.Tweening;

public class UIResearchAlien : UIBaseWindow
{
    [DagonInjection]
    ZooManager _zooManager;

    [DagonInjection]
    PersistentData _data;

    public Button[] biomeButtons;
    public Text biomeNameText;
    public Text biomeLevelText;
    public Text biomeMultiplierText;
    public Image biomeLevelProgressBar;
    public Button biomeUpgradeButton;
    public Text upgradeCostGemsText;
    public Text upgradeCostText;

    public GameObject biomeUpgradeLocker;

    public GameObject frameUpgrade;
    public GameObject frameComplete;
    public Text hatchedText;
    public Image hatchedProgressBar;

    public GameObject[] biomeContainers;

    /// <summary>
    /// Stays 0, the first biome, until a tab is pressed, and is also cast to BiomeEnum for the zoo
    /// count.
    /// </summary>
    private int currentBiome;

    public void RefreshWidgets()
    {
        int level = _gameController.currentbiomeLevel[currentBiome];
        // The aliens hatched in this biome: its zoo creatures.
        int hatched = _zooManager.getZooCountByBiomeEnum((BiomeEnum)currentBiome);

        biomeLevelText.text = "LEVEL " + level + "/" + _gameController.CURRENT_BIOME_LEVEL;

        // Upgrade UI shows only with the level below the biome's last.
        if (level < _gameController.CURRENT_BIOME_LEVEL)
        {
            biomeUpgradeButton.gameObject.SetActive(true);
            frameUpgrade.SetActive(true);
            frameComplete.SetActive(false);

            // The hatch target is indexed by the current level. For example, 3 hatched against a
            // target of 5 shows "3/5" and tweens the bar's x scale to 0.6 over 0.3 seconds.
            hatchedText.text = $"{hatched}/{_zooManager.creatureHatchesForBiomeUpgrade[level]}";
            hatchedProgressBar.transform.DOScaleX(((float)hatched / (float)_zooManager.creatureHatchesForBiomeUpgrade[level]), 0.3f);

            biomeUpgradeLocker.SetActive(false);

            // With enough hatches, the DNA price shows and the button is clickable at 200 wide.
            // Otherwise only the gem price shows at 300 wide, and the Button component is
            // disabled, so it stops responding to clicks.
            if (hatched >= _zooManager.creatureHatchesForBiomeUpgrade[level])
            {
                upgradeCostText.text = $"{NumberAbbreviator.Abbreviate(GetADNACost())}";
                upgradeCostText.gameObject.SetActive(true);

                upgradeCostGemsText.text = $"{GetGemCost()}";
                upgradeCostGemsText.gameObject.SetActive(false);

                biomeUpgradeButton.GetComponent<RectTransform>().sizeDelta = new Vector2(200, biomeUpgradeButton.GetComponent<RectTransform>().sizeDelta.y);

                biomeUpgradeButton.enabled = true;
            }
            else
            {
                upgradeCostText.gameObject.SetActive(false);
                upgradeCostGemsText.gameObject.SetActive(true);

                upgradeCostGemsText.text = $"{GetGemCost()}";

                biomeUpgradeButton.GetComponent<RectTransform>().sizeDelta = new Vector2(300, biomeUpgradeButton.GetComponent<RectTransform>().sizeDelta.y);

                biomeUpgradeButton.enabled = false;
            }
        }
        else
        {
            biomeUpgradeButton.gameObject.SetActive(false);
            frameUpgrade.SetActive(false);
            frameComplete.SetActive(true);
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // Redraws each time the window opens, so levels and hatch counts changed elsewhere appear.
        RefreshWidgets();
    }


    /// <summary>
    /// buttonId must be a valid index into both biomeButtons and biomeContainers; the selected tab
    /// is marked by making its button non-interactable.
    /// </summary>
    public void OnSwitchButton(int buttonId)
    {
        foreach (var btn in biomeButtons)
            btn.interactable = true;

        biomeButtons[buttonId].interactable = false;

        foreach (var container in biomeContainers)
            container.SetActive(false);

        biomeContainers[buttonId].SetActive(true);

        currentBiome = buttonId;

        RefreshWidgets();
    }



    public void OnLevelUpPressed()
    {
        if (UIMessage.instance.waitingReward)
            return;

        if (_data.alienDNA >= GetADNACost())
        {
            // The price is taken before LevelUpBiome, since afterwards GetADNACost would read the
            // next level's price.
            _data.alienDNA -= GetADNACost();
            LevelUpBiome();
        }
        else
        {
            UIMessage.instance.Show($"<align=\"center\">{Localizator.GetLoc("NotEnoughGenes")}</align>");
        }
    }

    public void OnLevelUpGemsPressed()
    {
        if (UIMessage.instance.waitingReward)
            return;

        // On a false result from SpendGems only the message shows and the level stays unchanged.
        if (!_gameController.SpendGems(GetGemCost()))
        {
            UIMessage.instance.Show(Localizator.GetLoc("NotEnoughGems"));
        }
        else
        {
            LevelUpBiome();
        }
    }

    /// <summary>
    /// The current level's base price is multiplied by the lab factor; for example, 1000 at a
    /// factor of 0.8 gives 800.
    /// </summary>
    private float GetADNACost()
    {
        // Cheaper with the lab's cheaper research upgrade.
        return _zooManager.biomeUpgradeCost[_gameController.currentbiomeLevel[currentBiome]] * _data.labUpgradeCheaperResearchValue;
    }

    /// <summary>
    /// Unlike the DNA price, the gem price is not scaled by the lab factor.
    /// </summary>
    private int GetGemCost()
    {
        return _zooManager.biomeUpgradeCostGems[_gameController.currentbiomeLevel[currentBiome]];
    }

    /// <summary>
    /// The lab raises the biome's level and the window shows the next.
    /// </summary>
    private void LevelUpBiome()
    {
        AudioController.PlaySfx(AudioController.SFX.BuyItem.ToString());
        _gameController._labController.LevelUpBiome(currentBiome);
        // Saving after the lab call stores the new level along with the DNA already taken from
        // _data.
        _data.Save();
        RefreshWidgets();
    }
}
