/// <summary>
/// Этап лаборатории (обучение идёт по этапам).
/// </summary>
public enum LabStage
{
    stage1,
    stage2,
    stage3,
    stage4,
    stage5,
    stage6
}
