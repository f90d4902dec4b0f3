/*
 * Adds nothing of its own; all behaviour comes from UITrophyWidgetBase.
 */
using UnityEngine;
using Evolution;

public class UITrophyWidget : UITrophyWidgetBase
{
}
