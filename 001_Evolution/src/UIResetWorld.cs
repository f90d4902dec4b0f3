using System;
using UnityEngine;
using UnityEngine.UI;
using Evolution.Localization;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class UIResetWorld : UIBaseWindow 
{
    public Text goldDNAActiveText;
    public Text goldDNAIncomeBonusText;
    public Text goldDNAIncomeInfoText;
    public Button resetButton;
    public Text goldDNAText;
    public GameObject confirmPanel;
    public Text worldResetsText;

    public void OnWorldReset()
    {
        if (UIMessage.instance.waitingReward)
            return;

        if (SM.instance.player.goldADNA != 0)
            UIMessage.instance.Show(Loc.Get("UI_ResetWorld_ConfirmReplay"), ShowConfirmation, 2f);
        else
            UIMessage.instance.Show(Loc.Get("UI_ResetWorld_NotifyAdna"));
    }

    void RefreshWindow()
    {
        int resetsCount = SM.instance.player.resetsCount + SM.instance.bonusSaves.bonusResetCount;
        worldResetsText.text = Loc.Get("UI_World_Resets") + Environment.NewLine + "<color=\"#3ff242\"><size=+9>x" + resetsCount + "</size></color>";

        goldDNAActiveText.text = "<color=\"#3ff242\"><size=+9>" + Simple.Utils.FormatMoney(SM.instance.player.goldADNA) + "</size></color>" + Environment.NewLine + Loc.Get("ADNA");
        goldDNAText.text = "<color=\"#3ff242\"><size=+9>" + Simple.Utils.FormatMoney(SM.instance.player.worldADNA) + "</size></color>" + Environment.NewLine + Loc.Get("ADNA");
        goldDNAIncomeBonusText.text = Loc.Get("UI_ResetWorld_GeneBonus") +
            Environment.NewLine +
            "<color=\"#3ff242\"><size=+9>x" + string.Format("{0},{1}", SM.instance.globalMultiplierADNA, 0).Split(',')[SM.instance.globalMultiplierADNA == 1 ? 0 : 1] + "</size></color>";
    }


    protected override void OnEnable()
    {
        RefreshWindow();

        confirmPanel.SetActive(false);
    }

    public void ShowConfirmation()
    {
        confirmPanel.SetActive(true);
    }

    public void HideConfirmation()
    {
        confirmPanel.SetActive(false);
    }
}
