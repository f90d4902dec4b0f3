/*
 * Tracks the combo line. Each tap on a creature raises comboEvosTapped toward comboMaxTaps. When
 * the line is full, the boost starts: CPSBoost on the game controller is set from the combo line
 * controller, and a combo is counted in the quest data. During the cooldown the count drains until
 * it reaches zero. At that point the boost goes back to 1 and the completion and value objects are
 * hidden. The bar and text are redrawn every physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComboLine : MonoBehaviour
{
	private void Start()
	{
		_gameController = GameController.instance;
		comboPanelAnimator = comboPanel.GetComponent<Animator>();
		comboCompleteAnimator = comboComplete.GetComponent<Animator>();
		comboValueAnimator = comboValue.GetComponent<Animator>();
	}

	/// <summary>
	/// FixedUpdate runs on the physics timestep, so per-call work does not scale with frame rate.
	/// A full line gives x2 (more with the combo upgrades) while it drains, a tap a second; then taps count again.
	/// </summary>
	private void FixedUpdate()
	{
		if (isOnCooldown)
		{
			comboEvosTapped = Mathf.Max(0f, comboEvosTapped - Time.deltaTime);
			if (comboEvosTapped <= 0f)
			{
				isOnCooldown = false;
				_gameController.CPSBoost = 1f;
				comboComplete.SetActive(false);
				comboValue.SetActive(false);
			}
		}
		else if (comboEvosTapped >= comboMaxTaps)
		{
			LaunchX2Fx();
		}
		progressImage.fillAmount = comboEvosTapped / comboMaxTaps;
		// The count is rounded up while it drains. With comboMaxTaps 10, a count of 2.3 shows as
		// "3/10".
		comboProgressText.text = Mathf.CeilToInt(comboEvosTapped) + "/" + comboMaxTaps;
	}

	private void LaunchX2Fx()
	{
		isOnCooldown = true;
		Evolution.Models.PersistentData.Instance.questData.combosMade++;
		_gameController.CPSBoost = EvolutionController.instance.ComboLineController.comboBoost;
		x2_position.transform.position = lastMover.transform.position;
		comboComplete.SetActive(true);
		comboValue.SetActive(true);
		comboValueText.text = "x" + _gameController.CPSBoost;
		comboCompleteAnimator?.SetTrigger("Start");
	}

	private void OnEnable()
	{
		comboText.text = "COMBO";
		// If the line was disabled during a cooldown, this shows the completion objects again.
		comboComplete.SetActive(isOnCooldown);
		comboValue.SetActive(isOnCooldown);
	}

	public GameObject comboPanel;

	private Animator comboPanelAnimator;

	public GameObject comboComplete;

	private Animator comboCompleteAnimator;

	public GameObject x2_position;

	public Image progressImage;

	public Text comboText;

	public GameObject comboCaptionText;

	public Text comboProgressText;

	public GameObject comboValue;

	public Text comboValueText;

	private Animator comboValueAnimator;

	public int comboMaxTaps;

	public float comboEvosTapped;

	public bool isOnCooldown;

	private GameController _gameController;

	public CreatureMover lastMover;
}
