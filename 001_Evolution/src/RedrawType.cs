/// <summary>
/// Что перерисовать на экране.
/// </summary>
public enum RedrawType
{
    CLOSE_EVENT
}
