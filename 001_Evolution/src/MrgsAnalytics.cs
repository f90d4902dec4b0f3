using UnityEngine;

/// <summary>
/// Аналитика MRGS рядом с AnalyticsManager.
/// </summary>
public class MrgsAnalytics : MonoBehaviour
{
}
