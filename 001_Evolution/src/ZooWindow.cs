/// <summary>
/// Окно зоопарка.
/// </summary>
public class ZooWindow : UIBaseWindow
{
}
