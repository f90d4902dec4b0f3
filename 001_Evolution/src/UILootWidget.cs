/*
 * Holds references for one loot entry view and keeps a RewardType and a value with it; it has no
 * logic.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILootWidget : MonoBehaviour
{
    public Image lootImg;
    public GameObject imgGoldDNA;
    public GameObject imgGems;
    public GameObject imgGold;
    public GameObject imgX2;
    public GameObject imgBooster;
    public Text lootNameText;
    public Text coinIncomeText;
    public RewardType rewardType;
    public float rewardValue;
}
