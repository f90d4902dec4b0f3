using UnityEngine;

/// <summary>
/// Яйцо на главном экране.
/// </summary>
public class EggUI : MonoBehaviour
{
    public Animator isReadyMerger;
}
