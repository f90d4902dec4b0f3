using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;


using Evolution.Settings;
using Evolution.Extensions;
using Evolution.Bean;
using TapticPlugin;

/// <summary>
/// This part declares no members; the widget's are in UIEvopediaWidget2.cs.
/// </summary>
public partial class UIEvopediaWidget2 : MonoBehaviour
{
}
