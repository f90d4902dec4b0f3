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
	}

	/// <summary>
	/// Backed by cPScurrent.
	/// </summary>
	public float CPScurrent
	{
		get
		{
			float result = default(float);
			return result;
		}
		set
		{
		}
	}

	private GameController _GC
	{
		get
		{
			return null;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// whiteColor defaults to false, so existing callers keep the default text colour.
	/// </summary>
	private void ShowCoinsText(float coinsToShow, bool whiteColor = false)
	{
	}

	private bool IsPointerOverShuttleButton()
	{
		bool result = default(bool);
		return result;
	}

	private bool IsUiActive()
	{
		bool result = default(bool);
		return result;
	}

	public void stopDrag()
	{
	}

	public void startDrag()
	{
	}

	/// <summary>
	/// Unity order per press: OnMouseDown, then OnMouseDrag each frame while held, then OnMouseUp.
	/// </summary>
	private void OnMouseDown()
	{
	}

	private void OnMouseUp()
	{
	}

	private void onClick()
	{
	}

	private void OnMouseDrag()
	{
	}

	public void SetNewTarget()
	{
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
