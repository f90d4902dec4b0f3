/*
 * Clicking this boost's collider applies its bonus through OnUseBonus.
 */
using UnityEngine;

public class CoinBoost : BoostEntity
{
	private void OnMouseDown()
	{
		OnUseBonus();
	}
}
