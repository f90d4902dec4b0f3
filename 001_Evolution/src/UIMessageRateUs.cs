using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;


using Evolution.Settings;
using Evolution.Extensions;

/// <summary>
/// Declares no members, so all its behaviour comes from UIBaseWindow.
/// </summary>
public class UIMessageRateUs : UIBaseWindow
{
}
