using UnityEngine;

/// <summary>
/// Unity serializes public fields, so renaming one drops values already set in scenes or prefabs.
/// </summary>
public class ShuttleStageWidget : MonoBehaviour
{
    public int stageId;
    public GameObject[] stageLevels;

    /// <summary>
    /// Its stage (stageId, from 1) is built.
    /// </summary>
    public bool isCompleted;

    public void Refresh()
    {
        isCompleted = GameController.instance.model.shuttle.level >= stageId;
    }
}
