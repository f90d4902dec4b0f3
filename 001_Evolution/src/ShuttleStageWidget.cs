using UnityEngine;

/// <summary>
/// Unity serializes public fields, so renaming one drops values already set in scenes or prefabs.
/// </summary>
public class ShuttleStageWidget : MonoBehaviour
{
    public int stageId;
    public GameObject[] stageLevels;
}
