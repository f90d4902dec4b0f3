using com.welrimex.backend;

/// <summary>
/// The CCPA choice that the privacy window's CCPA button shows: the player's answer goes to the
/// backend, which keeps it on the server and on the device.
/// </summary>
public class UICCPAWidget : UIBaseWindow
{
	public void OnAcceptPressed()
	{
		BackendController.Instance.acceptPrivacy(null);
		Hide();
	}

	public void OnRejectPressed()
	{
		BackendController.Instance.rejectPrivacy(null);
		Hide();
	}
}
