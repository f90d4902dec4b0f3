using UnityEngine;
using MRGS;
using Firebase;
using Evolution.Enums;
using Facebook.Unity;
using Evolution.Observer;

/// <summary>
/// A cheat button's effect: buttonFx plays where the button is, for a second.
/// </summary>
public class CheatUtil : MonoBehaviour
{
    public GameObject buttonFx;

    public void LaunchFx()
    {
        Destroy(Instantiate(buttonFx, transform.position, Quaternion.identity), 1f);
    }
}
