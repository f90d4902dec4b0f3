/// <summary>
/// A crew seat: locked until its stage is built, then unlocked.
/// </summary>
public enum CrewWidgetState
{
    Locked,
    Unlocked
}
