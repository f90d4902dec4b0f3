using UnityEngine;

/// <summary>
/// Adds nothing to UIBonusBoost; it exists so the coin boost has its own type.
/// </summary>
public class BonusCoinBoost : UIBonusBoost
{
}
