using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;


using Evolution.Settings;
using Evolution.Extensions;
using Evolution.Bean;
using TapticPlugin;

/// <summary>
/// Declares no members, so attaching it adds no behaviour of its own.
/// </summary>
public class UIEvopediaWidget2 : MonoBehaviour
{
}
