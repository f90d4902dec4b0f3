/// <summary>
/// A message window with no behaviour beyond what UIBaseWindow provides.
/// </summary>
public class UIMessageNoInternet : UIBaseWindow {

}
