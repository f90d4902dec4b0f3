
/// <summary>
/// A message window that logs a "no_video" analytics event each time it is enabled.
/// </summary>
public class UIMessageNoVideo : UIBaseWindow {
    protected override void OnEnable() {
        base.OnEnable();
        AnalyticsManager.instance.LogEvent("no_video");
    }
}
