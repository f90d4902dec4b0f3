using Evolution.Managers;
using UnityEngine;

public class GhostMover : MonoBehaviour
{
	private GameController gameController
	{
		get
		{
			return GameController.instance;
		}
	}

	/// <summary>
	/// Unity calls this only if the object has a collider under the pointer.
	/// </summary>
	private void OnMouseDown()
	{
		if (IsUiActive())
			return;
		GrandManager.EventManager.clickGhost(indexWorld);
		AudioController.PlaySfx(soundName);
		Destroy(gameObject);
	}

	/// <summary>
	/// A window is open over the field.
	/// </summary>
	private bool IsUiActive()
	{
		return UIBaseWindow.topWindow != null;
	}

	/// <summary>
	/// The ghost crosses the world's bounds from one side to the other, at heights of its own.
	/// </summary>
	private void Start()
	{
		Bounds bounds = worldBounds.bounds;
		pickupPoint = new Vector2(isReversed ? bounds.max.x : bounds.min.x, Random.Range(bounds.min.y, bounds.max.y));
		targetPosition = new Vector2(isReversed ? bounds.min.x : bounds.max.x, Random.Range(bounds.min.y, bounds.max.y));
		transform.position = pickupPoint;
	}

	/// <summary>
	/// Runs every frame while the component is enabled: the ghost flies for timeLife seconds, then
	/// is gone.
	/// </summary>
	private void Update()
	{
		deltaTime += Time.deltaTime;
		Vector3 from = pickupPoint;
		transform.position = from + ((Vector3)targetPosition - from) * Mathf.Clamp01(deltaTime / timeLife);
		if (deltaTime >= timeLife)
			Destroy(gameObject);
	}

	public Vector2 pickupPoint;

	public string soundName;

	public Vector2 targetPosition;

	public Collider2D worldBounds;

	public float timeLife;

	public int indexWorld;

	public bool isReversed;

	private float deltaTime;
}
