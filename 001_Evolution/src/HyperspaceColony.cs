using UnityEngine;

/// <summary>
/// Колония в гиперпространстве на главном экране.
/// </summary>
public class HyperspaceColony : MonoBehaviour
{
    public GameObject colony;
    public bool isRunning;

    public void UIColonyInitialize()
    {
        colony.SetActive(true);
    }

    public void StartStopHyperSpaceColony(bool inStart)
    {
        isRunning = inStart;
    }
}
