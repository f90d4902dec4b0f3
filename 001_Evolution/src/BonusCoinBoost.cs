using UnityEngine;

/// <summary>
/// The coin boost: taken, it pays its coins.
/// </summary>
public class BonusCoinBoost : UIBonusBoost
{
    public override void OnBonusTaken()
    {
        GameController.instance.AddCoins(bonusValue);
        base.OnBonusTaken();
    }
}
