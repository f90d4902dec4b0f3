using Evolution.Managers;
using Evolution.Observer;
using UnityEngine;
using MRGS;
using System.Security;
using Evolution.Absctractions;

/// <summary>
/// Every method is empty, so the bounds and controller references are held but never used.
/// </summary>
public class BoostEntity : MonoBehaviour 
{
    public Collider2D worldBounds;
    public UIBonusBoost uiBonusController;

    private void LocateBonus()
    {        
    }

    private void OnEnable()
    {       
    }

    public void OnUseBonus()
    {   
    }
}
