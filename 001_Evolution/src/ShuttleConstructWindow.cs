/// <summary>
/// Окно постройки шаттла.
/// </summary>
public class ShuttleConstructWindow : UIBaseWindow
{
}
