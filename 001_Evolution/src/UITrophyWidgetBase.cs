using UnityEngine;
using UnityEngine.UI;
using Evolution.Managers.Trophy;
using Evolution.Managers;

/// <summary>
/// Base for one trophy task row: era title, task text, progress bar, the reward icon that applies
/// and a completed mark. Only the click hook is defined here, as an empty virtual.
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
	public UIPanelTrophy _uiTrophy;								/// The class that shows the Trophy Panel

    /// <summary>
    /// Both structs are private and never assigned in this class, so they stay at their default
    /// values here.
    /// </summary>
    private TrophyStruct _trophyStruct;							/// The trophy cast from the system. This can be also directly use from the Manager.
    private TrophyLogicStruct _trophyLogicStruct;				/// The trophy from the logic 

	/// <summary>
	/// Claim Button. Press it and claim your reward. The task should be completed in order to get reward.
	/// </summary>
	public virtual void OnGetClick(){

	}
}
