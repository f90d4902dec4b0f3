using UnityEngine;
using UnityEngine.UI;
using Evolution.Managers.Trophy;
using Evolution.Managers;
using Evolution.Observer;
using Evolution;

/// <summary>
/// Base for one trophy task row: era title, task text, progress bar, the reward icon that applies
/// and a completed mark; the click claims the reward of the level reached.
/// </summary>
public class UITrophyWidgetBase : MonoBehaviour
{
	public Text eraNameText;									/// The title 
	public Text taskText;										/// The description
	public Image eraImage;										/// Icon of the era
	public Image trophyNextImage;								/// In the top image the header next trophy
	public Image trophyCurrentImage;							/// In the top image the header current trophy
	public Image progressImage;									/// The progress bar image
	public Text progressText;									/// The text that represents the progress
	public GameObject getButton;								/// The GET label and button
	public GameObject coinsImage;								/// If the reward is coins show this button
	public GameObject gemsImage;								/// If the reward is gems show this button
	public GameObject gemsVaultImage;							/// If the reward is gem vault show this button
	public GameObject goldDNAImage;								/// If the reward is golden DNA show this button
	public GameObject boosterpackImage;							/// If the reward is a booster pack show this button
	public GameObject boosterpackEpicImage;						/// If the reward is an epic booster pack show this button
	public Text rewardText;										/// The red text with the reward 
	public Text rewardValueText;								/// The red text with the reward 
	public GameObject completeImage;							/// Show when the task is completed
	/// <summary>
	/// Hidden from the inspector; nothing in this class reads or writes it.
	/// </summary>
	[HideInInspector] public int eraLevel;						/// Not set in this use. 
	public TrophyEnum trophyType;								/// Checker with the type of the trophy
	public UIMessageTrophy _uiTrophy;								/// The class that shows the Trophy Panel

    /// <summary>
    /// The trophy's saved level and its levels' tasks, as Refresh last read them.
    /// </summary>
    private TrophyStruct _trophyStruct;							/// The trophy cast from the system. This can be also directly use from the Manager.
    private TrophyLogicStruct _trophyLogicStruct;				/// The trophy from the logic 

	/// <summary>
	/// Claim Button. Press it and claim your reward. The task should be completed in order to get reward.
	/// </summary>
	public virtual void OnGetClick(){
		GM.sendMail(MailEnum.TAKE_REWARD, new object[] { trophyType, gameObject });
		_uiTrophy.RefreshWidgets();
	}

	/// <summary>
	/// The trophy's current level: its task and progress, its reward, GET once reached; the last
	/// level stays shown once all are done.
	/// </summary>
	public void Refresh(TrophyRepositories inRep)
	{
		_trophyStruct = inRep.getTrophyData(trophyType);
		_trophyLogicStruct = inRep.getTrophy(trophyType);
		int level = Mathf.Min(_trophyStruct.level, _trophyLogicStruct.taskValue.Length - 1);
		float target = _trophyLogicStruct.taskValue[level];
		eraNameText.text = Localizator.GetLoc(trophyType.ToString());
		taskText.text = _trophyLogicStruct.taskType[level] + " " + target;
		progressImage.fillAmount = Mathf.Min(_trophyStruct.value / target, 1f);
		progressText.text = _trophyStruct.value + "/" + target;
		rewardValueText.text = _trophyLogicStruct.reward[level].ToString();
		coinsImage.SetActive(_trophyLogicStruct.rewardType[level] == RewardType.coins);
		gemsImage.SetActive(_trophyLogicStruct.rewardType[level] == RewardType.gems);
		goldDNAImage.SetActive(_trophyLogicStruct.rewardType[level] == RewardType.goldDna);
		getButton.SetActive(inRep.isReady(trophyType));
		completeImage.SetActive(inRep.isCompletedEra(trophyType));
	}
}
