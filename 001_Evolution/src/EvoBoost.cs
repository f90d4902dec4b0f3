using UnityEngine;

/// <summary>
/// The evo boost: taken, it hatches an egg.
/// </summary>
public class EvoBoost : BoostEntity
{
	/// <summary>
	/// Unity calls this only if the object has a collider under the pointer.
	/// </summary>
	private void OnMouseDown()
	{
		GameController.instance.SpawnCreatureAtRandomPos(GameController.instance.CalcSpawnLevel());
		OnUseBonus();
	}
}
