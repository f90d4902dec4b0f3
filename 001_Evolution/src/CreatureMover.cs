using System.Collections;
using Controllers;
using UnityEngine;

public class CreatureMover : MonoBehaviour
{
	/// <summary>
	/// Awake runs before any Start, so state set here is ready when other components start.
	/// </summary>
	public void Awake()
	{
		_transformCreatureMover = new TransformCreatureMover(transform);
	}

	/// <summary>
	/// Backed by cPScurrent.
	/// </summary>
	public float CPScurrent
	{
		get
		{
			return cPScurrent;
		}
		set
		{
			cPScurrent = value;
		}
	}

	private GameController _GC
	{
		get
		{
			return GameController.instance;
		}
	}

	private void Start()
	{
		coinSpawnCooldown = 5f;
		SetNewTarget();
	}

	/// <summary>
	/// Unless dragged, the creature walks to its target and picks a new one when its time is up;
	/// every coinSpawnCooldown seconds it earns its level's income for that time (double under its
	/// world's X2).
	/// </summary>
	private void Update()
	{
		_transformCreatureMover.Update();
		CPScurrent = _GC.evosIncome[Mathf.Clamp(creatureLevel, 0, _GC.evosIncome.Length - 1)] * BoosterManager.IncomeMultiplier(creatureWorld);
		coinSpawnTime += Time.deltaTime;
		if (coinSpawnTime >= coinSpawnCooldown)
		{
			coinSpawnTime = 0f;
			_GC.AddCoins(CPScurrent * coinSpawnCooldown);
			ShowCoinsText(CPScurrent * coinSpawnCooldown);
		}
		if (isDragging)
			return;
		moveDuration -= Time.deltaTime;
		if (moveDuration <= 0f)
			SetNewTarget();
		Vector3 position = transform.position;
		transform.position = position + ((Vector3)targetPosition - position) * Time.deltaTime;
	}

	/// <summary>
	/// whiteColor defaults to false, so existing callers keep the default text colour.
	/// </summary>
	private void ShowCoinsText(float coinsToShow, bool whiteColor = false)
	{
		GameObject coinText = Instantiate(coinsToShow >= 10f ? coinPrefab10 : coinPrefab1, transform.position, Quaternion.identity);
		Destroy(coinText, 1f);
	}

	private bool IsPointerOverShuttleButton()
	{
		return false;
	}

	private bool IsUiActive()
	{
		return false;
	}

	public void stopDrag()
	{
		isDragging = false;
		_GC.isDraggingCreature = false;
		_GC.creatureDragging = null;
		_transformCreatureMover.ScaleToNormal();
	}

	public void startDrag()
	{
		isDragging = true;
		pickupPoint = transform.position;
		_GC.isDraggingCreature = true;
		_GC.creatureDragging = this;
		_transformCreatureMover.ScaleToDrag();
	}

	/// <summary>
	/// Unity order per press: OnMouseDown, then OnMouseDrag each frame while held, then OnMouseUp.
	/// </summary>
	private void OnMouseDown()
	{
		startDrag();
	}

	/// <summary>
	/// Let go where it was picked up, it is a tap; elsewhere, a drop that may fuse.
	/// </summary>
	private void OnMouseUp()
	{
		stopDrag();
		if (Mathf.Abs(transform.position.x - pickupPoint.x) + Mathf.Abs(transform.position.y - pickupPoint.y) < 0.2f)
			onClick();
		else
			_GC.CheckFuse(gameObject);
	}

	/// <summary>
	/// A tap fills the combo line, by one and the tap power upgrade, unless it is cooling down.
	/// </summary>
	private void onClick()
	{
		Evolution.Models.PersistentData.Instance.questData.evosClicked++;
		ComboLine comboLine = FindObjectOfType<ComboLine>();
		if (comboLine && !comboLine.isOnCooldown)
		{
			comboLine.comboEvosTapped += 1 + EvolutionController.levels.tapPower;
			comboLine.lastMover = this;
		}
	}

	private void OnMouseDrag()
	{
	}

	public void SetNewTarget()
	{
		moveDuration = Random.Range(4, 6);
		Bounds bounds = worldBounds.bounds;
		targetPosition = new Vector2(Random.Range(bounds.min.x, bounds.max.x), Random.Range(bounds.min.y, bounds.max.y));
	}

	public void StopMovement()
	{
	}

	public void ResumeMovement()
	{
	}

	/// <summary>
	/// Nothing runs unless this is passed to StartCoroutine.
	/// </summary>
	private IEnumerator StartDelay()
	{
		return null;
	}

	public bool toDeath;

	public Collider2D worldBounds;

	public GameObject moveFX;

	public Animator bodyAnimator;

	public GameObject coinPrefab1;

	public GameObject coinPrefab10;

	public int creatureLevel;

	public int creatureWorld;

	public BranchType creatureBranch;

	public float coinsPS;

	public int creatureId;

	private float cPScurrent;

	private float coinSpawnTime;

	private float coinSpawnCooldown;

	private float coinBoostDuration;

	public float coinBoostStartTime;

	public Vector2 targetPosition;

	public GameObject[] parts;

	private bool firstSpawn;

	private float moveDuration;

	private float pauseMovement;

	private bool isTransferring;

	private bool isDragging;

	private bool isDragStopped;

	private Vector2 pickupPoint;

	public GameObject hat;

	private TransformCreatureMover _transformCreatureMover;

	public bool isGold;

	public MobType MobType;

	/// <summary>
	/// The creature's look in its world, from the world's skins.
	/// </summary>
	public GameObject mobSkinWorld;

	public bool isHidden;

	public void LevelUpgrade()
	{
		creatureLevel++;
	}

	/// <summary>
	/// The creature leaves the field.
	/// </summary>
	public void FadeOut()
	{
		GameController.instance.removeCreature(this);
	}

	public void FadeOutAndDestroy()
	{
		FadeOut();
	}

	/// <summary>
	/// The creature goes to the position and leaves the field there.
	/// </summary>
	public void FadeTo(Vector3 inPosition)
	{
		transform.position = inPosition;
		FadeOut();
	}

	public void FadeTo(float inX, float inY)
	{
		FadeTo(new Vector3(inX, inY, 0f));
	}

	public void TransitionForEvo()
	{
		if (bodyAnimator)
			bodyAnimator.SetTrigger("TransitionForEvo");
	}

	public void OnDestroy()
	{
		if (GameController.instance)
			GameController.instance.Creatures.Remove(gameObject);
	}
}
