/*
 * Privacy window whose buttons open the CCPA modal through ModalWindowManager, or open the privacy
 * policy and terms pages in the system browser.
 */
using Evolution.GameMenus;
using UnityEngine;

public class UIPrivacyCCPA : UIBaseWindow
{
	public GameObject ccpaButton;

	private void Start()
	{
		this.RefreshCCPAButton();
	}

	public void OnCCPAButtonClick()
	{
		if (MonoBehaviourSingleton<ModalWindowManager>.Instance != null)
		{
			MonoBehaviourSingleton<ModalWindowManager>.Instance.ShowModalWindow("CCPA_Widget", true);
		}
	}

	private void RefreshCCPAButton()
	{
		// The button is only ever switched on, and only when both the modal manager and the button
		// exist; otherwise it keeps its scene state.
		if (MonoBehaviourSingleton<ModalWindowManager>.Instance != null && this.ccpaButton != null)
		{
			this.ccpaButton.SetActive(true);
		}
	}

	public void OnPrivacyButtonPress()
	{
		Application.OpenURL("https://publisher.example/privacypolicy/");
	}

	public void OnTermsButtonPress()
	{
		Application.OpenURL("https://publisher.example/terms/");
	}
}
