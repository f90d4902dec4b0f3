/*
 * SetUpgradeType binds the widget to an Upgrade and draws it. RefreshWidget compares the vault's
 * gems with gemCost at the current level. ApplyUpgrade spends that cost through VaultScript, then
 * raises the level, updates stats and redraws.
 */
using Evolution.Managers.StatsManager;
using Evolution.Upgrades;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Виджет панели улучшений: его улучшение — поле UpgradesStruct с именем _upgradeType, ступень
/// (gemIndex) — уровень улучшения. Общая покупка — за кристаллы по таблице gemCost; виджеты
/// с другой валютой переопределяют покупку.
/// </summary>
public class UIBuyUpgradeWidget : MonoBehaviour
{
    public string _upgradeType;
    public Upgrade upgrade;

    public int[] gemCost = new int[0];
    public float BaseMultiplier = 1f;
    public float[] costMultiplier = new float[0];
    public int[] _percentCost = new int[0];
    public int[] _amountCost = new int[0];

    public Text itemNameText, costText, costTextButton, costLabel, LastCost, baseNumbers, basetext,
        descriptionText, descriptioninfo, howToGetText, textDNA, activeText, displayDNA, displayCost, notEnoughDNA;
    public Image upgradeSprite;
    public Button thisButton, thisButton2, addition10Button, addition100Button;
    public GameObject frameUpgrade, showLockedBackground, itemReceivedWindow;
    public UIButtonInfoWidget infoWidget;

    protected bool canpurchase;
    protected bool incremented;
    protected int dnaUpgradeLevel;
    protected int nextDNALevel;

    protected VaultScript vaultScript => VaultScript._instance;
    protected EvolutionController evolutionController => EvolutionController.instance;
    protected EvolutionController evoController => EvolutionController.instance;
    protected AppController appController => AppController.instance;
    protected EggChestController eggChestController => EvolutionController.instance.EggChestController;
    protected MergerController mergerController => GameController.instance.mergerController;

    /// <summary>
    /// gemCost is indexed by level, and a level of gemCost.Length or more means max.
    /// </summary>
    protected int gemIndex => upgrade.currentLevel;

    public void SetUpgradeType(string inUpgradeType)
    {
        _upgradeType = inUpgradeType;
        upgrade = new Upgrade(inUpgradeType);
        RefreshWidget();
    }

    public virtual void RefreshWidget()
    {
        // The length check runs first so gemCost is never read past its end. With gemCost {10, 20}
        // and level 2, the button is off and the cost shows MAX.
        canpurchase = gemIndex < gemCost.Length && vaultScript.gems.current >= gemCost[gemIndex];
        thisButton.interactable = canpurchase;
        baseNumbers.text = "Lvl " + gemIndex;
        costText.text = gemIndex < gemCost.Length ? gemCost[gemIndex].ToString() : "MAX";
    }

    public virtual void ApplyUpgrade()
    {
        if (gemIndex >= gemCost.Length)
            return;
        // The level rises only inside the callback that VaultScript gets. The cost argument is
        // read at the current level before that callback can run.
        VaultScript.ApplyGemsChange(delegate
        {
            upgrade.currentLevel++;
            evolutionController.UpdateStats();
            RefreshWidget();
        }, gemCost[gemIndex], 0);
    }

    public void AddUpgradeAmount(double inAmount)
    {
        // Adds levels with no gem check and no gemCost bound, and drops the fraction, so 2.9 adds
        // 2. Nothing is redrawn here.
        upgrade.currentLevel += (int)inAmount;
    }

    public void UpdateInfo()
    {
        // Clearing the flag lets the info widget be filled again.
        infoWidget.isInfoCreated = false;
        RefreshWidget();
    }
}
