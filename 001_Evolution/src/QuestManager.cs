using System.Collections.Generic;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

public class QuestManager : MonoBehaviour
{
  /// <summary>
  /// Unity serializes these public lists and the current quest, so their contents can come from the
  /// inspector.
  /// </summary>
  public QuestStruct currentQuest;
  public List<QuestStruct> questData;
  public List<QuestStruct> questDataEndless;
  private GameObject questButton;
  private Image questButtonProgress;
  private GameObject icoNewQuest;
  private int[] endlessRewardsIndexes;
  private GameObject trophyButton;
  private PersistentData _dataManager;
  /// <summary>
  /// A static field, shared by every caller. Only one QuestManager can be referenced through it at
  /// a time.
  /// </summary>
  public static QuestManager instance;

  /// <summary>
  /// Квест выдан: его задания считаются.
  /// </summary>
  public bool isQuestSet;
  public int lastCreatureMaxLevel;
  public float shuttleFlyRemainingTime;
  public QuestsToTypeContainer finalQuestsToTypeContainer = new QuestsToTypeContainer();

  public QuestContainer questContainer => PersistentData.Instance.questModel;

  /// <summary>
  /// Задание «получить существо уровня N» выполнено, когда получен уровень не ниже N.
  /// </summary>
  public void CompleteTaskUpgrade(int inLevel)
  {
    if (inLevel >= finalQuestsToTypeContainer.items[questContainer.currentIndex].level)
      questContainer.currentIndex++;
  }

  private void Awake()
  {
  }

  private void Start()
  {
  }

  public void Init()
  {
  }

  public void RefreshValues()
  {
  }

  private void SetQuestCompleted()
  {
  }

  public void RefreshQuest()
  {
  }

  public void GetReward(RewardModel inRewardModel)
  {
  }

  public QuestStruct GetCurrentQuestData()
  {
    return default(QuestStruct);
  }

  public QuestStruct GetEndlessQuestData()
  {
    return default(QuestStruct);
  }

  private void FillQuestData()
  {
  }

  public float GetProgressValue()
  {
    return 0f;
  }
}
