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
  [SerializeField]
  private GameObject questButton;
  [SerializeField]
  private Image questButtonProgress;
  [SerializeField]
  private GameObject icoNewQuest;
  private int[] endlessRewardsIndexes;
  [SerializeField]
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
    instance = this;
  }

  private void Start()
  {
    Init();
  }

  private void Update()
  {
    RefreshValues();
  }

  /// <summary>
  /// The saved quest (PersistentData.questData) is the current one.
  /// </summary>
  public void Init()
  {
    _dataManager = PersistentData.Instance;
    RefreshQuest();
  }

  /// <summary>
  /// The quest button's bar shows how far the quest is; reaching its target completes it.
  /// </summary>
  public void RefreshValues()
  {
    float progress = GetProgressValue() / currentQuest.taskValue;
    questButtonProgress.fillAmount = Mathf.Min(progress, 1f);
    if (progress >= 1f && !_dataManager.questData.isQuestComplete)
      SetQuestCompleted();
  }

  private void SetQuestCompleted()
  {
    _dataManager.questData.isQuestComplete = true;
    icoNewQuest.SetActive(true);
  }

  public void RefreshQuest()
  {
    FillQuestData();
    icoNewQuest.SetActive(_dataManager.questData.isQuestComplete);
    RefreshValues();
  }

  /// <summary>
  /// A completed quest pays its reward; the next quest (past the list, the endless ones in turn)
  /// starts with its counters at zero.
  /// </summary>
  public void GetReward(RewardModel inRewardModel)
  {
    if (!_dataManager.questData.isQuestComplete)
      return;
    RewardsManager.instance.GetReward(inRewardModel, "QUEST");
    QuestDataStruct data = _dataManager.questData;
    if (data.isEndlessUnlocked)
      data.endlessData.currentQuest++;
    else
      data.currentQuest++;
    _dataManager.questData = new QuestDataStruct
    {
      currentQuest = data.currentQuest,
      isEndlessUnlocked = data.currentQuest >= questData.Count,
      endlessData = data.endlessData
    };
    RefreshQuest();
  }

  public QuestStruct GetCurrentQuestData()
  {
    return questData[_dataManager.questData.currentQuest];
  }

  public QuestStruct GetEndlessQuestData()
  {
    return questDataEndless[_dataManager.questData.endlessData.currentQuest % questDataEndless.Count];
  }

  private void FillQuestData()
  {
    currentQuest = _dataManager.questData.isEndlessUnlocked ? GetEndlessQuestData() : GetCurrentQuestData();
  }

  /// <summary>
  /// The current quest's count: the save's counter of its task kind, or the world reached.
  /// </summary>
  public float GetProgressValue()
  {
    QuestDataStruct data = _dataManager.questData;
    switch (currentQuest.taskType)
    {
      case TaskType.eggs: return data.eggsClicked;
      case TaskType.clicks: return data.evosClicked;
      case TaskType.combo: return data.combosMade;
      case TaskType.era: return GameController.instance.CurrentWorld();
      case TaskType.boosts: return data.boostsUsed;
      case TaskType.merge: return data.evosMerged;
      case TaskType.coins: return data.coinsEarned;
      default: return 0f;
    }
  }
}
