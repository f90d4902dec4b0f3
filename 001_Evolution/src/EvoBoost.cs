using UnityEngine;

public class EvoBoost : BoostEntity
{
	/// <summary>
	/// Unity calls this only if the object has a collider under the pointer.
	/// </summary>
	private void OnMouseDown()
	{
	}
}
