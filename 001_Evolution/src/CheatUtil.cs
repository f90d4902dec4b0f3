using UnityEngine;
using MRGS;
using Firebase;
using Evolution.Services;
using Evolution.Enums;
using Facebook.Unity;
using Evolution.Observer;

/// <summary>
/// LaunchFx is empty, so the buttonFx reference is never used.
/// </summary>
public class CheatUtil : MonoBehaviour
{
    public GameObject buttonFx;

    public void LaunchFx()
    {
    }
}
