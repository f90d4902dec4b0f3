using UnityEngine;


using Evolution.Settings;
using Evolution.Extensions;

/// <summary>
/// Declares no members, so attaching it adds no behaviour of its own.
/// </summary>
public class GameLoader : MonoBehaviour
{

}
