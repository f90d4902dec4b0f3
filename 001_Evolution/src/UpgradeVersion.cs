/// <summary>
/// Приведение сохранения к новой версии.
/// </summary>
public class UpgradeVersion
{
    public delegate void Callback();
}
