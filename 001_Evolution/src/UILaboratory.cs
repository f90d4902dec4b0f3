/*
 * Runs the laboratory window, which has an incubator tab and an egg storage tab. On enable it
 * selects the incubator tab and fills the storage slots and incubator widgets from the saved egg
 * storage and incubator models. Update refreshes the widgets about once a second and refreshes the
 * manage panel of the selected incubator every frame. Shared state is currentOpenedIncubator:
 * OnIncubatorPressed sets it, and the unlock, boost, hatch and put handlers all act on that
 * incubator's entry in the incubator model.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Evolution.Managers;
using Evolution.Models;
using Evolution.Enums;

public class UILaboratory : UIBaseWindow {


    #region transform 

    /// <summary>
    /// Looked up by each stored egg's IncubatorInfoId in getCountEggsByBiome to find that egg's
    /// biome.
    /// </summary>
    [DagonInjection]
    private IncubatorManager _incubatorManager;

    [DagonInjection]
    private GameController _GC;

    [DagonInjection]
    private PersistentData _data;

    [DagonInjection]
    private ZooManager _zooManager;

    /// <summary>
    /// Tab buttons; OnSwitchButton treats index 0 as the incubator tab and index 1 as the storage
    /// tab.
    /// </summary>
    public Button[] buttons;
    public Sprite[] eggImages;

    #region incubators 
    public int boostCost;
    public GameObject panelIncubator;
    /// <summary>
    /// Each widget is refreshed with its own array index, so the order must match the incubator
    /// model's list.
    /// </summary>
    public UIIncubatorWidget[] incubators;
    public GameObject panelIncubatorManage;
    public GameObject panelIncubatorManageUnlock; //locked incubator
    public Text unlockBiomeInfoText;
    public Image unlockProgressImage;
    public Text unlockProgressText;
    public Button unlockButton;
    public GameObject unlockGemsFrame;

    public Text unlockIncubatorPriceText;

    public GameObject panelIncubatorManageHatch;
    public Button boostButton;
    public Text boostPriceText;
    public Button boostButtonFree;
    public Text incubatorTimerText;
    public Image eggImage;
    public Button hatchButton;
    public GameObject panelIncubatorManageIdle;
    #endregion
    #region storage 
    public GameObject panelStorage;
    public Button putEggButton;
    public Text eggCountText;
    /// <summary>
    /// RefreshLaboratory writes to indices up to 11, so this needs at least 12 entries, and one
    /// more for each stored egg beyond 12.
    /// </summary>
    public LabStorageEggWidget[] storages;
    #endregion


    #endregion


    #region variables
    private LabController _labController;
    private BiomeEnum selectEggsByBiome;
    /// <summary>
    /// Starts at 0, so the first incubator's manage panel is filled before any press; at 6 or above
    /// the manage panel is left unchanged.
    /// </summary>
    private int currentOpenedIncubator;
    #endregion
    /// <summary>
    /// Collects frame time until it reaches one second, which throttles the widget refresh in
    /// Update.
    /// </summary>
    private float lastIncubtorRefreshTimer;
    protected override void OnEnable() {
        _labController = LabController.instance;
        base.OnEnable();
        // Each opening of the window returns to the incubator tab.
        OnSwitchButton(0);
        RefreshLaboratory();
    }

    public void RefreshLaboratory() {
        // The counter counts every stored egg, as the list below shows them. The capacity of 12
        // is hardcoded here and in the loop below.
        List<EggStorageItem> eggsList = _data.eggStorageModel.EggStorageList;
        eggCountText.text = eggsList.Count + "/" + 12;
        if (eggsList.Count == 0) {
            foreach (var storageEgg in storages) {
                storageEgg.SetEmpty();
            }
        }
        else {
            // With 5 stored eggs, slots 0 to 4 show eggs and slots 5 to 11 are emptied.
            for (int i = 0; i < eggsList.Count; i++) {
                storages[i].SetEgg(eggsList[i]);
            }
            for (int i = eggsList.Count; i < 12; i++) {
                storages[i].SetEmpty();
            }
        }

        for (int i = 0; i < incubators.Length; i++) {
            incubators[i].Refresh(i);
        }
        // Fills the manage panel right away instead of waiting for the next Update.
        RefreshIncubatorManageWindow();
    }

    /// <summary>
    /// Counts stored eggs, not zoo creatures; each egg's biome comes from its incubator info,
    /// looked up by id.
    /// </summary>
    private int getCountEggsByBiome(BiomeEnum inBiomeEnum) {
        int count = 0;

        foreach (var egg in _data.eggStorageModel.EggStorageList) {
            IncubatorInfo egg1 = _incubatorManager.GetInfo(egg.model.IncubatorInfoId);
            if (egg1.Biome == inBiomeEnum) {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// When the timer passes 1 it refreshes and resets to 0, which drops any excess, so refreshes
    /// come slightly more than a second apart.
    /// </summary>
    private void Update() {
        if (lastIncubtorRefreshTimer < 1) {
            lastIncubtorRefreshTimer += Time.deltaTime;
        }
        else {
            for (int i = 0; i < incubators.Length; i++) {
                incubators[i].Refresh(i);
            }
            lastIncubtorRefreshTimer = 0;
        }

        // Runs every frame so the countdown text and the boost button state stay current.
        RefreshIncubatorManageWindow();
    }

    /// <summary>
    /// Picks one of three subpanels for the selected incubator. If unlocked with no egg and idle,
    /// it shows the idle panel. If unlocked with an egg but not working, it shows the hatch panel.
    /// If working, it shows the idle panel plus the timer and boost controls. If locked, it shows
    /// the unlock panel with its price and the biome progress.
    /// </summary>
    private void RefreshIncubatorManageWindow() {
        if (currentOpenedIncubator < 6) {
            if (_data.incubatorModel.Incubators[currentOpenedIncubator].Locked == false) {
                if (_data.incubatorModel.Incubators[currentOpenedIncubator].SpawningEgg == null &&
                    _data.incubatorModel.Incubators[currentOpenedIncubator].IsWorking == false) { //empty
                    panelIncubatorManageUnlock.SetActive(false);
                    panelIncubatorManageHatch.SetActive(false);
                    panelIncubatorManageIdle.SetActive(true);
                }
                else {
                    if (_data.incubatorModel.Incubators[currentOpenedIncubator].IsWorking == false) { //hatched
                        panelIncubatorManageUnlock.SetActive(false);
                        panelIncubatorManageHatch.SetActive(true);
                        panelIncubatorManageIdle.SetActive(false);
                    }
                    else {
                        panelIncubatorManageUnlock.SetActive(false);
                        panelIncubatorManageHatch.SetActive(false);
                        panelIncubatorManageIdle.SetActive(true);

                        // Uses DestroyTimerSpanFixed for display, while the boost logic compares
                        // DestroyTimerSpan.
                        incubatorTimerText.text =
                            Evolution.Utils.SecondsToTimeFormatHMS(_data.incubatorModel.Incubators[currentOpenedIncubator]
                                .DestroyTimerSpanFixed);
                        // A working incubator must have SpawningEgg set, because its SpriteName is
                        // read here without a null check.
                        eggImage.sprite =
                            _GC.sprites[_data.incubatorModel.Incubators[currentOpenedIncubator].SpawningEgg.SpriteName];
                        boostPriceText.text = GetBoostCost().ToString();
                        boostButton.interactable = _GC._dataManager.gems >= GetBoostCost();
                        // The paid boost shows only while the remaining time exceeds the stored
                        // boost span; otherwise the free button takes its place.
                        boostButton.gameObject.SetActive(
                            _data.incubatorModel.Incubators[currentOpenedIncubator].DestroyTimerSpan >
                            _data.boostModel.dnaBoostTimerSpan);
                        boostButtonFree.gameObject.SetActive(!boostButton.gameObject.activeSelf);
                    }
                }
            }
            else {
                boostCost = 150;

                // The price grows with each unlock; for example, a cost of 100 with 2 unlocked
                // incubators shows 200, the same amount OnIncubatorUnlockGemsPressed charges.
                unlockIncubatorPriceText.text = 
                    (_data.multiplierDataModel.CostIncubator * _data.incubatorModel.GetUnlockedIncubatorsCount()).ToString();
                
                panelIncubatorManageUnlock.SetActive(true);
                panelIncubatorManageHatch.SetActive(false);
                panelIncubatorManageIdle.SetActive(false);

                unlockBiomeInfoText.text = _data.incubatorModel.Incubators[currentOpenedIncubator].Biome.ToString() +
                                           "<size=25>\nBIOME</size>";
                int biomeAliensCount = _zooManager.getZooCountByBiomeEnum(
                    _data.incubatorModel.Incubators[currentOpenedIncubator].Biome
                );

                // Progress counts this biome's zoo creatures against 30; for example, 15 gives a
                // fill of 0.5. A count above 30 still shows text such as "45/30", while Unity
                // clamps the fill to 1.
                unlockProgressImage.fillAmount = biomeAliensCount / 30f;
                unlockProgressText.text = biomeAliensCount + "/30";

                // At 30 or more the free unlock button shows; below that, the gem price frame
                // shows instead.
                unlockButton.gameObject.SetActive(biomeAliensCount >= 30);
                unlockGemsFrame.SetActive(!unlockButton.gameObject.activeSelf);
            }
        }
    }

    /// <summary>
    /// An unlocked incubator just opens the manage panel. A locked one with a biome unlocks at
    /// once, free of charge, when storage holds 30 or more eggs of that biome; otherwise the panel
    /// opens on its unlock view. A locked one without a biome gets one chosen below.
    /// </summary>
    public void OnIncubatorPressed(int ind) {
        currentOpenedIncubator = ind;
        if (_data.incubatorModel.Incubators[currentOpenedIncubator].Locked == false) {
            panelIncubatorManage.SetActive(true);
        }
        else {
            if (_data.incubatorModel.Incubators[currentOpenedIncubator].Biome != BiomeEnum.None) {
                if (getCountEggsByBiome(_data.incubatorModel.Incubators[currentOpenedIncubator].Biome) >= 30) {
                    OnIncubatorUnlock();
                    return;
                }

                panelIncubatorManage.SetActive(true);
                return;
            }

            List<int> biomesOpen = new List<int>() {
            };
            int openBiomeId = 0;
            bool allUnlocked = false;
            foreach (var biomeId in biomesOpen) {
                if (biomeId != 0) {
                    openBiomeId++;
                }
                else {
                    break;
                }

                if (openBiomeId >= 5) {
                    allUnlocked = true;
                }
            }

            // The candidate list grows with openBiomeId: 1 adds Winter and Swamp, 2 adds
            // Underwater and Thunderstorm, 3 adds Desert and Metropolis, and 4 adds Cave and
            // Cosmos. Toxic joins only when allUnlocked is set.
            var avalibleBiomesForIncubator = new List<BiomeEnum>() {
                BiomeEnum.Mortal, BiomeEnum.Dangerous, BiomeEnum.Volcanic
            };

            if (openBiomeId >= 1) {
                avalibleBiomesForIncubator.Add(BiomeEnum.Winter);
                avalibleBiomesForIncubator.Add(BiomeEnum.Swamp);
            }

            if (openBiomeId >= 2) {
                avalibleBiomesForIncubator.Add(BiomeEnum.Underwater);
                avalibleBiomesForIncubator.Add(BiomeEnum.Thunderstorm);
            }

            if (openBiomeId >= 3) {
                avalibleBiomesForIncubator.Add(BiomeEnum.Desert);
                avalibleBiomesForIncubator.Add(BiomeEnum.Metropolis);
            }

            if (openBiomeId >= 4) {
                avalibleBiomesForIncubator.Add(BiomeEnum.Cave);
                avalibleBiomesForIncubator.Add(BiomeEnum.Cosmos);
            }

            if (allUnlocked)
            {
                avalibleBiomesForIncubator.Add(BiomeEnum.Toxic);
            }

            // Picks the candidate with the most stored eggs, with at least 30 needed. Because the
            // test is >=, a tie goes to the later biome: with Mortal 30, Dangerous 35 and Volcanic
            // 35, Volcanic is chosen.
            int minNumberCreaturesInBiome = 30;
            BiomeEnum selectedBiome = BiomeEnum.None;
            foreach (var biome in avalibleBiomesForIncubator) {
                if (getCountEggsByBiome(biome) >= minNumberCreaturesInBiome) {
                    minNumberCreaturesInBiome = getCountEggsByBiome(biome);
                    selectedBiome = biome;
                }
            }

            if (selectedBiome != BiomeEnum.None) {
                _data.incubatorModel.Incubators[currentOpenedIncubator].Biome = selectedBiome;
                OnIncubatorUnlock();
            }
            else {
                panelIncubatorManage.SetActive(true);
                return;
            }
        }


    }

    /// <summary>
    /// Unlocks without charging gems.
    /// </summary>
    public void OnIncubatorUnlockPressed() {
        OnIncubatorUnlock();
    }

    /// <summary>
    /// The charge is the same product shown in the unlock price text; the incubator unlocks only if
    /// SpendGems reports success.
    /// </summary>
    public void OnIncubatorUnlockGemsPressed() {
        if (_GC.SpendGems(_data.multiplierDataModel.CostIncubator * _data.incubatorModel.GetUnlockedIncubatorsCount()))
        {
            OnIncubatorUnlock();
        }    
    }

    /// <summary>
    /// Clears the incubator's eggs and marks it unlocked and idle before saving, so the saved model
    /// holds the new state when GameController rebuilds the incubators.
    /// </summary>
    private void OnIncubatorUnlock()
    {
        _data.incubatorModel.DeleteEggsByincubator(currentOpenedIncubator);
        _data.incubatorModel.Incubators[currentOpenedIncubator].Locked = false;
        _data.incubatorModel.Incubators[currentOpenedIncubator].IsWorking = false;

        _data.SaveIncubatorModel();
        _GC.InitIncubators();
    }

    public void OnGoToStoragePressed() {
        panelIncubatorManage.SetActive(false);
    }

    public void IncubatorManageHide() {
        panelIncubatorManage.SetActive(false);
    }


    /// <summary>
    /// This single value sets the price text, the boost button's interactable state and the amount
    /// spent.
    /// </summary>
    private int GetBoostCost() {
        return 150;
    }

    /// <summary>
    /// The incubator index is passed before storage opens, so LabController knows which incubator
    /// the chosen egg goes to.
    /// </summary>
    public void OnPutPressed() {
        if (_labController == null) {
            _labController = LabController.instance;
        }

        _labController.currentSelectedIncubator = currentOpenedIncubator;
        Hide();
        _labController.OnStoragePressed(true);
    }

    /// <summary>
    /// Both branches shorten the egg timer. Only the branch where the stored boost span is below
    /// the remaining time spends gems and saves.
    /// </summary>
    public void OnBoostPressed() {
        var gems = GameController.instance._dataManager.gems;
        if (gems >= GetBoostCost()) {
            // Example: 600 seconds left and a stored span of 200 takes this branch; BoostEggTime
            // then stores 300, and 150 gems are spent.
            if (_data.boostModel.dnaBoostTimerSpan < _data.incubatorModel.Incubators[currentOpenedIncubator].DestroyTimerSpan) {
                BoostEggTime();
                _GC.SpendGems(GetBoostCost());

                _data.SaveIncubatorModel();
            }
            else {
                BoostEggTime();
            }
        }
    }

    /// <summary>
    /// Shows the message only while the flag is set, then clears it and schedules _GC's method
    /// named _noWayMessageFlagEnable 5 seconds later; until the flag is set again, presses do
    /// nothing.
    /// </summary>
    public void OnBoostFreePressed() {
        if (_GC._noWayMessageFlag) {
            UIMessage.instance.Show(Evolution.Localizator.GetLoc("NO_WAY_NO_WAY_REGULAR"));
            _GC._noWayMessageFlag = false;
            _GC.Invoke("_noWayMessageFlagEnable", 5);
        }
    }

    /// <summary>
    /// Stores half the remaining time as the boost span (600 gives 300) and passes it, truncated to
    /// int, to boostFly. The LabController is fetched lazily from GameController's object before
    /// its incubator check.
    /// </summary>
    public void BoostEggTime() {
        _data.boostModel.dnaBoostTimerSpan = _data.incubatorModel.Incubators[currentOpenedIncubator].DestroyTimerSpan / 2;
        _data.incubatorModel.Incubators[currentOpenedIncubator].boostFly((int)_data.boostModel.dnaBoostTimerSpan);
        if (_labController == null) {
            _labController = _GC.GetComponent<LabController>();
        }
        _labController.LaboratoryIncubatorCheck();
    }

    /// <summary>
    /// After the hatch starts, the incubator is refilled from the last stored egg, so storage is
    /// taken last in, first out. With 3 eggs, the one at index 2 goes in and 2 remain. Its timer
    /// comes from LabController's UpdateDestroyTimerSpan on the global base. With empty storage the
    /// incubator is left without an egg.
    /// </summary>
    public void OnHatchPressed() {
        panelIncubatorManage.SetActive(false);
        GameController.instance.EggHatchFly(currentOpenedIncubator);
        if (_labController == null) {
            _labController = _GC.GetComponent<LabController>();
        }
        List<EggStorageItem> eggsList = _data.eggStorageModel.EggStorageList;
        if (eggsList.Count > 0) {
            _data.incubatorModel.Incubators[currentOpenedIncubator].DestroyTimerSpan =
                _labController.UpdateDestroyTimerSpan(IncubatorManager.DestroyTimerSpanBase_GLOBAL,
                    currentOpenedIncubator);
            _data.incubatorModel.Incubators[currentOpenedIncubator].IsWorking = true;
            _data.incubatorModel.Incubators[currentOpenedIncubator].SpawningEgg =
                eggsList[eggsList.Count - 1].model;
            _data.eggStorageModel.EggStorageList.RemoveAt(eggsList.Count - 1);
            _data.SaveEggStorageModel();
        }
        else {
            _data.incubatorModel.Incubators[currentOpenedIncubator].SpawningEgg = null;
        }

        _labController.LaboratoryIncubatorCheck();
    }

    /// <summary>
    /// Copies the first button's ColorBlock, which is a struct, paints every button the dark
    /// unselected colour, then paints the chosen button blue. buttonId must be a valid index; any
    /// id other than 0 or 1 hides both panels.
    /// </summary>
    public void OnSwitchButton(int buttonId) {
        var btnColor = buttons[0].colors;
        btnColor.normalColor = new Color(0.098f, 0.025f, 0.227f, 0.792f);
        btnColor.highlightedColor = new Color(0.098f, 0.025f, 0.227f, 0.792f);
        btnColor.pressedColor = new Color(0.098f, 0.025f, 0.227f, 0.792f);
        foreach (var buttn in buttons) {
            buttn.colors = btnColor;
        }

        btnColor.normalColor = new Color(0.101961f, 0.419608f, 0.670588f, 1f);
        btnColor.highlightedColor = new Color(0.101961f, 0.419608f, 0.670588f, 1f);
        btnColor.pressedColor = new Color(0.101961f, 0.419608f, 0.670588f, 1f);
        buttons[buttonId].colors = btnColor;
        
        panelIncubator.SetActive(buttonId == 0);
        panelStorage.SetActive(buttonId == 1);
    }
}
