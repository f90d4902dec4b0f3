using UnityEngine;
using UnityEngine.UI;

public class ComboLine : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// FixedUpdate runs on the physics timestep, so per-call work does not scale with frame rate.
	/// </summary>
	private void FixedUpdate()
	{
	}

	private void LaunchX2Fx()
	{
	}

	/// <summary>
	/// OnEnable runs on every activation, and before Start on the first one.
	/// </summary>
	private void OnEnable()
	{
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

	/// <summary>
	/// This is a float while comboMaxTaps is an int, so comparisons between them mix types.
	/// </summary>
	public float comboEvosTapped;

	public bool isOnCooldown;

	private GameController _gameController;

	public CreatureMover lastMover;
}
