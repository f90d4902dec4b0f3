using UnityEngine;

/// <summary>
/// Панель трофеев, в которой стоят строки трофеев (UITrophyWidgetBase).
/// </summary>
public class UIPanelTrophy : MonoBehaviour
{
}
