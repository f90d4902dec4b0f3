using UnityEngine;

public class GhostMover : MonoBehaviour
{
	private GameController GM
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Unity calls this only if the object has a collider under the pointer.
	/// </summary>
	private void OnMouseDown()
	{
	}

	private bool IsUiActive()
	{
		bool result = default(bool);
		return result;
	}

	private void Start()
	{
	}

	/// <summary>
	/// Runs every frame while the component is enabled.
	/// </summary>
	private void Update()
	{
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
