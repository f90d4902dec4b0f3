using UnityEngine;
using UnityEngine.EventSystems;

public class CursorScript : MonoBehaviour
{
	/// <summary>
	/// Runs every frame while the component is enabled.
	/// </summary>
	private void Update()
	{
	}
}
