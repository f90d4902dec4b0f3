using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Evolution.Data;
using Evolution.Libraries;
using Evolution.Managers;
using DG.Tweening;
using Evolution.Localization;

public class UIResearchAlien : UIBaseWindow
{
    [DagonInjection]
    ZooManager _zooManager;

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

    private int currentBiome;

    public void RefreshWidgets()
    {
        var pBiome = SM.instance.player.biomes[currentBiome];
        var bBiome = SM.instance.baseGameData.biomes[currentBiome];


        biomeLevelText.text = "LEVEL " + pBiome.level + "/" + bBiome.PlantInfo.Count;

        // Upgrade UI shows only with at least 10 DNA, the level below the plant count, and the
        // habitat for this biome (Id = index + 1) having at least as many slots as the workshop.
        // FirstOrDefault returns null for a missing habitat, so .ItemSlots then throws.
        if (pBiome.DNACount >= 10 && pBiome.level < bBiome.PlantInfo.Count &&
            _zooManager.Zoo.Habitats.FirstOrDefault((h) => h.Id == currentBiome+1).ItemSlots.Length >= DFB.PlayerActor._instance.workshopLocation.slotsNumber)
        {
            biomeUpgradeButton.gameObject.SetActive(true);
            frameUpgrade.SetActive(true);
            frameComplete.SetActive(false);

            hatchedText.text = $"{bBiome.PigsHatched}/{bBiome.CalculateTotalReserchCost()}";
            // Scales the bar to hatched / total research cost, e.g. 30 of 120 gives 0.25, tweened
            // over 0.3 s.
            hatchedProgressBar.transform.DOScaleX(((float)bBiome.PigsHatched / (float)bBiome.CalculateTotalReserchCost()), 0.3f);

            biomeUpgradeLocker.SetActive(false);

            // Research complete: the gene-priced button is enabled at width 200. Otherwise only
            // the gem price shows and the wider 300 button is disabled, though
            // OnLevelUpGemsPressed charges gems regardless.
            if (bBiome.PigsHatched >= bBiome.CalculateTotalReserchCost())
            {
                upgradeCostText.text = $"{Simple.Utils.FormatMoney(GetADNACost())}";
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
        SM.instance.refreshResearchAlienWindow = true;

        RefreshWidgets();
    }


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
        // Ignores presses while a reward message is pending, so no currency is spent during it.
        if (UIMessage.instance.waitingReward)
            return;

        if (SM.instance.player.ADNA >= GetADNACost())
        {
            // Cost is read three times; all reads use currentBiome, so they match within one
            // press.
            SM.instance.player.ADNA -= GetADNACost();
            SM.instance.player.ADNAUsed += GetADNACost();
            LevelUpBiome();
        }
        else
        {
            UIMessage.instance.Show($"<align=\"center\">{Loc.Get("NotEnoughGenes")}</align>");
        }
    }

    public void OnLevelUpGemsPressed()
    {
        if (UIMessage.instance.waitingReward)
            return;

        if (SM.instance.player.gems < GetGemCost())
        {
            UIMessage.instance.Show(Loc.Get("NotEnoughGems"));
        }
        else
        {
            // The gem charge is also added to GemsUsed, kept alongside the balance.
            SM.instance.player.gems -= GetGemCost();
            SM.instance.player.GemsUsed += GetGemCost();
            LevelUpBiome();
        }
    }

    private float GetADNACost()
    {
        return SM.instance.baseGameData.biomes[currentBiome].UpgradeCost;
    }

    private int GetGemCost()
    {
        return SM.instance.baseGameData.biomes[currentBiome].UpgradeCostGems;
    }

    /// <summary>
    /// Raising the level resizes the workshop to the habitat's slot count and refills its free
    /// cells with indices 0..n-1, e.g. 6 slots gives 0,1,2,3,4,5.
    /// </summary>
    private void LevelUpBiome()
    {
        SoundsManager.instance.PlaySound(Enums.Sounds.BuyItem);
        SM.instance.player.biomes[currentBiome].level++;

        var config = _zooManager.Zoo.Habitats.FirstOrDefault((h) => h.Id == currentBiome + 1);
        if (config != null)
        {
            int pos = config.ItemSlots.Length;

            DFB.PlayerActor._instance.workshopLocation.slotsNumber = pos;

            DFB.PlayerActor._instance.workshopLocation.availableCellsPos.Clear();

            for (int i = 0; i < pos; i++)
            {
                DFB.PlayerActor._instance.workshopLocation.availableCellsPos.Add(i);
            }
        }
        // The hatch view is told of the change before the widgets and multipliers are recomputed
        // from the new level.
        SM.instance.researchAlienHatch.OnCurrentBiomeSwitched();
        RefreshWidgets();

        SM.instance.CalcMultipliers();
        SM.instance.RefreshUI();

        SM.instance.refreshResearchAlienWindow = false;
    }
}
