/*
 * Sits on an object and does nothing each frame.
 */
using UnityEngine;

public class CursorScript : MonoBehaviour
{
	private void Update()
	{
	}
}
