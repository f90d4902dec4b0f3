using Evolution.Managers;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Limited-offer banner. Every handler here is empty.
/// </summary>
public class UILimitedOffer : MonoBehaviour
{

    public Text timerText;
    void Start()
    {
        CheckOffer();
    }

    public void OnPressed()
    {
    }

    public void CheckOffer()
    {
    }

    void Update()
    {
    }
}
