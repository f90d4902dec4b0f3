using Evolution.Managers;
using Evolution.Observer;
using UnityEngine;
using MRGS;

/// <summary>
/// A bonus floating on the field: it appears somewhere inside worldBounds, and when taken its boost
/// on the main screen hears of it and the bonus is gone.
/// </summary>
public class BoostEntity : MonoBehaviour 
{
    public Collider2D worldBounds;
    public UIBonusBoost uiBonusController;

    private void LocateBonus()
    {        
        Bounds bounds = worldBounds.bounds;
        transform.position = new Vector2(Random.Range(bounds.min.x, bounds.max.x), Random.Range(bounds.min.y, bounds.max.y));
    }

    private void OnEnable()
    {       
        LocateBonus();
    }

    public void OnUseBonus()
    {   
        Evolution.Models.PersistentData.Instance.questData.boostsUsed++;
        uiBonusController.OnBonusTaken();
        gameObject.SetActive(false);
    }
}
