using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using DG.Tweening.Core;


using Evolution.Attributes;
using Evolution.Bean;
using Evolution.Settings;

/// <summary>
/// Declares no members, so all its behaviour comes from UIBaseWindow.
/// </summary>
public class UIShuttle : UIBaseWindow
{
}
