/// <summary>
/// Чем кончился ролик с наградой: досмотрен, или показать его не удалось.
/// </summary>
public enum AdState
{
    Done,
    Failed
}
