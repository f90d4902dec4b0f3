using UnityEngine;
using Telrania.Gothic;
using Evolution;

/// <summary>
/// Adds nothing of its own. All behaviour comes from UITrophyWidgetBase.
/// </summary>
public class UITrophyWidget : UITrophyWidgetBase
{
}
