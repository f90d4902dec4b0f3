using System;
using UnityEngine;
using UnityEngine.UI;
using Evolution;
using Evolution.Models;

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

        if (PersistentData.Instance.alienDNA != 0)
            UIMessage.instance.Show(Localizator.GetLoc("UI_ResetWorld_ConfirmReplay"), ShowConfirmation, 2f);
        else
            UIMessage.instance.Show(Localizator.GetLoc("UI_ResetWorld_NotifyAdna"));
    }

    void RefreshWindow()
    {
        int resetsCount = PersistentData.Instance.worldResets;
        worldResetsText.text = Localizator.GetLoc("UI_World_Resets") + Environment.NewLine + "<color=\"#3ff242\"><size=+9>x" + resetsCount + "</size></color>";

        goldDNAActiveText.text = "<color=\"#3ff242\"><size=+9>" + NumberAbbreviator.Abbreviate(PersistentData.Instance.alienDNA) + "</size></color>" + Environment.NewLine + Localizator.GetLoc("ADNA");
        goldDNAText.text = "<color=\"#3ff242\"><size=+9>" + NumberAbbreviator.Abbreviate((float)PersistentData.Instance.goldDNA) + "</size></color>" + Environment.NewLine + Localizator.GetLoc("ADNA");
        // No gene bonus is applied to income in this game, so the multiplier is 1.
        int geneBonus = 1;
        goldDNAIncomeBonusText.text = Localizator.GetLoc("UI_ResetWorld_GeneBonus") +
            Environment.NewLine +
            "<color=\"#3ff242\"><size=+9>x" + geneBonus + "</size></color>";
    }


    protected override void OnEnable()
    {
        base.OnEnable();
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
